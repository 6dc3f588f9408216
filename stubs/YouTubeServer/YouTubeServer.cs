// Stand-in for the YouTube Data API v3 server, which can't be had here: answers GET playlistItems
// and GET videos on 127.0.0.1 from a JSON data file, in the API's response shapes.
// Usage: mono YouTubeServer.exe PORT DATA.json
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace WineApp.Stubs
{
    public class YouTubeServer
    {
        readonly HttpListener listener = new HttpListener();
        readonly JObject data;

        /// <summary>
        /// The data file holds "playlists", each id listing its video ids in order, and "videos"
        /// by id with title, description, channelTitle, thumbnail, viewCount and duration.
        /// </summary>
        public YouTubeServer(int port, string dataFile)
        {
            data = JObject.Parse(File.ReadAllText(dataFile));
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        static void Main(string[] args)
        {
            var server = new YouTubeServer(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("YouTube Data API stand-in on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (HttpListenerException) { return; }
                    Answer(context);
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Answer(HttpListenerContext context)
        {
            var query = context.Request.QueryString;
            var parts = (query["part"] ?? "").Split(',');
            JObject body;
            switch (context.Request.Url.AbsolutePath)
            {
                case "/youtube/v3/playlistItems":
                    var videoIds = data["playlists"][query["playlistId"] ?? ""] as JArray;
                    body = videoIds == null
                        ? Error(context, 404, "playlistNotFound", "The playlist identified with the request's playlistId parameter cannot be found.")
                        : List("youtube#playlistItemListResponse", videoIds.Select(id => PlaylistItem((string)id, parts)));
                    break;
                case "/youtube/v3/videos":
                    var ids = (query["id"] ?? "").Split(',').Where(id => data["videos"][id] != null);
                    body = List("youtube#videoListResponse", ids.Select(id => Video(id, parts)));
                    break;
                default:
                    body = Error(context, 404, "notFound", "Not Found");
                    break;
            }
            var bytes = Encoding.UTF8.GetBytes(body.ToString());
            context.Response.ContentType = "application/json; charset=UTF-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        static JObject List(string kind, System.Collections.Generic.IEnumerable<JObject> items)
        {
            var array = new JArray(items);
            return new JObject(
                new JProperty("kind", kind),
                new JProperty("pageInfo", new JObject(new JProperty("totalResults", array.Count), new JProperty("resultsPerPage", array.Count))),
                new JProperty("items", array));
        }

        JObject PlaylistItem(string videoId, string[] parts)
        {
            var video = data["videos"][videoId];
            var item = new JObject(new JProperty("kind", "youtube#playlistItem"));
            if (parts.Contains("snippet"))
            {
                item["snippet"] = new JObject(
                    new JProperty("title", video["title"]),
                    new JProperty("description", video["description"]),
                    new JProperty("channelTitle", video["channelTitle"]),
                    new JProperty("thumbnails", new JObject(new JProperty("high", new JObject(new JProperty("url", video["thumbnail"]))))),
                    new JProperty("resourceId", new JObject(new JProperty("kind", "youtube#video"), new JProperty("videoId", videoId))));
            }
            return item;
        }

        JObject Video(string id, string[] parts)
        {
            var video = data["videos"][id];
            var item = new JObject(new JProperty("kind", "youtube#video"), new JProperty("id", id));
            if (parts.Contains("statistics"))
            {
                // The API gives counts as strings.
                item["statistics"] = new JObject(new JProperty("viewCount", video["viewCount"].ToString()));
            }
            if (parts.Contains("contentDetails"))
            {
                item["contentDetails"] = new JObject(new JProperty("duration", video["duration"]));
            }
            return item;
        }

        static JObject Error(HttpListenerContext context, int code, string reason, string message)
        {
            context.Response.StatusCode = code;
            return new JObject(new JProperty("error", new JObject(
                new JProperty("code", code),
                new JProperty("message", message),
                new JProperty("errors", new JArray(new JObject(new JProperty("reason", reason), new JProperty("message", message)))))));
        }
    }
}
