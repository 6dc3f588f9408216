/*
 * Defines a contract for playing a video identified by a URL string.
 */
namespace WineApp
{
    public interface IPlayVideo
    {
        void Play(string url);
    }
}
