// Stand-in for Plugin.Share, which NuGet does not serve here: only what src/Pages/VideoDetails
// calls. The phone's share sheet is a device part; this one prints what it was handed.
using System;
using Plugin.Share.Abstractions;

namespace Plugin.Share.Abstractions
{
    public interface IShare
    {
        void ShareLink(string url);
    }
}

namespace Plugin.Share
{
    public static class CrossShare
    {
        public static IShare Current { get; } = new ShareSheet();

        class ShareSheet : IShare
        {
            public void ShareLink(string url)
            {
                Console.WriteLine("Share " + url);
            }
        }
    }
}
