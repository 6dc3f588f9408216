/*
 * Display data for one video in a list. The watch and embed links are rebuilt from Id each time
 * they are read.
 */
using System;

namespace WineApp
{
    public class VideoItem
    {
        public string VideoImage { get; set; }
        public string VideoImageFull { get; set; }
        public string VideoTitle { get; set; }
        public string VideoOwner { get; set; }
        public string VideoUrl { get { return string.Format("https://www.youtube.com/{0}", Id); } }
        /// <summary>
        /// The embed link adds autoplay=1 and rel=0 as its query; for Id abc the path ends in
        /// embed/abc.
        /// </summary>
        public string VideoEmbedUrl { get { return string.Format("https://www.youtube.com/embed/{0}?autoplay=1&rel=0", Id); } }

        public string Id { get; set; }
        public string Duration { get; set; }
        public string VideoDescription { get; set; }
        public UInt64 Views { get; set; }

        public string ViewsString
        {
            get
            {
                // For Views 1500 this gives "1500 Weergaven", with no thousands separator.
                return Views + " Weergaven";
            }
        }
    }
}
