// Stand-in for Google.Apis.YouTube.v3, which NuGet does not serve here: the two list requests and
// the data members that src/Pages/Videos uses. The served Google.Apis does the HTTP and JSON work.
using System;
using System.Collections.Generic;
using Google.Apis.Discovery;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Util;
using Google.Apis.YouTube.v3.Data;
using Newtonsoft.Json;

namespace Google.Apis.YouTube.v3
{
    public class YouTubeService : BaseClientService
    {
        /// <summary>
        /// Names the server when the initializer gives no BaseUri, such as the stand-in server
        /// on this machine.
        /// </summary>
        public const string BaseUriVariable = "YOUTUBE_API_BASE_URI";

        public YouTubeService(Initializer initializer) : base(initializer)
        {
            PlaylistItems = new PlaylistItemsResource(this);
            Videos = new VideosResource(this);
        }

        public PlaylistItemsResource PlaylistItems { get; }

        public VideosResource Videos { get; }

        public override string Name => "youtube";

        public override string BaseUri =>
            BaseUriOverride ?? Environment.GetEnvironmentVariable(BaseUriVariable) ?? "https://youtube.googleapis.com/";

        public override string BasePath => "";

        public override string BatchUri => BaseUri + "batch/youtube/v3";

        public override string BatchPath => "batch/youtube/v3";

        public override IList<string> Features => new string[0];
    }

    public abstract class ListRequest<TResponse> : ClientServiceRequest<TResponse>
    {
        protected ListRequest(IClientService service, string part) : base(service)
        {
            Part = part;
            InitParameters();
        }

        [RequestParameter("part", RequestParameterType.Query)]
        public string Part { get; private set; }

        public override string MethodName => "list";

        public override string HttpMethod => "GET";

        protected void AddQuery(string name, bool isRequired)
        {
            RequestParameters.Add(name, new Parameter { Name = name, IsRequired = isRequired, ParameterType = "query" });
        }

        protected override void InitParameters()
        {
            base.InitParameters();
            AddQuery("part", true);
        }
    }

    public class PlaylistItemsResource
    {
        readonly IClientService service;

        public PlaylistItemsResource(IClientService service)
        {
            this.service = service;
        }

        public ListRequest List(string part)
        {
            return new ListRequest(service, part);
        }

        public class ListRequest : ListRequest<PlaylistItemListResponse>
        {
            public ListRequest(IClientService service, string part) : base(service, part)
            {
            }

            [RequestParameter("playlistId", RequestParameterType.Query)]
            public string PlaylistId { get; set; }

            public override string RestPath => "youtube/v3/playlistItems";

            protected override void InitParameters()
            {
                base.InitParameters();
                AddQuery("playlistId", false);
            }
        }
    }

    public class VideosResource
    {
        readonly IClientService service;

        public VideosResource(IClientService service)
        {
            this.service = service;
        }

        public ListRequest List(string part)
        {
            return new ListRequest(service, part);
        }

        public class ListRequest : ListRequest<VideoListResponse>
        {
            public ListRequest(IClientService service, string part) : base(service, part)
            {
            }

            [RequestParameter("id", RequestParameterType.Query)]
            public string Id { get; set; }

            public override string RestPath => "youtube/v3/videos";

            protected override void InitParameters()
            {
                base.InitParameters();
                AddQuery("id", false);
            }
        }
    }
}

namespace Google.Apis.YouTube.v3.Data
{
    public class PlaylistItemListResponse
    {
        [JsonProperty("items")]
        public IList<PlaylistItem> Items { get; set; }
    }

    public class PlaylistItem
    {
        [JsonProperty("snippet")]
        public PlaylistItemSnippet Snippet { get; set; }
    }

    public class PlaylistItemSnippet
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("channelTitle")]
        public string ChannelTitle { get; set; }

        [JsonProperty("thumbnails")]
        public ThumbnailDetails Thumbnails { get; set; }

        [JsonProperty("resourceId")]
        public ResourceId ResourceId { get; set; }
    }

    public class ThumbnailDetails
    {
        [JsonProperty("high")]
        public Thumbnail High { get; set; }
    }

    public class Thumbnail
    {
        [JsonProperty("url")]
        public string Url { get; set; }
    }

    public class ResourceId
    {
        [JsonProperty("videoId")]
        public string VideoId { get; set; }
    }

    public class VideoListResponse
    {
        [JsonProperty("items")]
        public IList<Video> Items { get; set; }
    }

    public class Video
    {
        [JsonProperty("statistics")]
        public VideoStatistics Statistics { get; set; }

        [JsonProperty("contentDetails")]
        public VideoContentDetails ContentDetails { get; set; }
    }

    public class VideoStatistics
    {
        [JsonProperty("viewCount")]
        public ulong? ViewCount { get; set; }
    }

    public class VideoContentDetails
    {
        [JsonProperty("duration")]
        public string Duration { get; set; }
    }
}
