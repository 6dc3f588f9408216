/*
 * Fills the page's list with videos from a YouTube playlist when the page appears, and opens a
 * details page for the selected one. The playlist id comes from a stored AboutConfig. Each
 * playlist entry gets a second request for view count and duration, and the results become
 * VideoItem objects bound to the list. Any exception in this chain shows an alert instead.
 */
using Google.Apis.Services;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;
using System;
using System.Collections.Generic;
using System.Xml;
using Xamarin.Forms;

namespace WineApp.Pages
{
	public partial class Videos : ContentPage
	{
		public Videos ()
		{
			InitializeComponent ();
		}

		protected override async void OnAppearing () {
			base.OnAppearing ();

			try {
				var youtubeService = new YouTubeService (new BaseClientService.Initializer () {
					ApplicationName = "dorsavia.wineapp",
					ApiKey = "YOUR_API_KEY",
					GZipEnabled = false,
					HttpClientFactory = new HttpClientFactory (),
					HttpClientInitializer = new HttpClientInitializer ()
				});

				var config = new AboutConfig ();

				// Without a stored "Config" entry, a new AboutConfig is used, so the playlist id
				// is its default youtube value.
				if (Application.Current.Properties.ContainsKey ("Config")) {
					config = (AboutConfig)Application.Current.Properties ["Config"];
				}

				var playlistItemsRequest = youtubeService.PlaylistItems.List ("snippet");
				playlistItemsRequest.PlaylistId = config.youtube;

				// Retrieve the items of the configured playlist.
				var playlistItemsResponse = await playlistItemsRequest.ExecuteAsync ();

				List<VideoItem> vItems = new List<VideoItem> ();

				foreach (var playlistItem in playlistItemsResponse.Items) {
					var vItem = new VideoItem ();
					var videoRequest = youtubeService.Videos.List ("statistics,contentDetails");
					videoRequest.Id = playlistItem.Snippet.ResourceId.VideoId;

					// One request per entry, awaited in turn, so load time grows with the number
					// of entries.
					var video = await videoRequest.ExecuteAsync ();

					vItem.VideoDescription = playlistItem.Snippet.Description;
					vItem.VideoTitle = playlistItem.Snippet.Title;
					vItem.VideoImage = playlistItem.Snippet.Thumbnails.High.Url;
					vItem.VideoOwner = playlistItem.Snippet.ChannelTitle;
					vItem.Id = playlistItem.Snippet.ResourceId.VideoId;

					// If the lookup returns no video, Views and Duration stay unset but the item
					// is still listed.
					if (video.Items.Count != 0) {
						var vid = video.Items [0];

						vItem.Views = vid.Statistics.ViewCount.Value;

						var duration = XmlConvert.ToTimeSpan (vid.ContentDetails.Duration);

						// For example, "PT1H2M5S" becomes "01:02:05". TotalHours keeps hours past
						// 24 from wrapping.
						vItem.Duration = string.Format ("{0:00}:{1:00}:{2:00}", (int)duration.TotalHours, duration.Minutes, duration.Seconds);

					}

					vItems.Add (vItem);
				}
				listView.ItemsSource = vItems;
			} catch {
				await DisplayAlert ("Video's", "De video's konden niet worden geladen.", "OK");
			}
		}

		async void OnGoToDetails (object sender, EventArgs args) {
			await Navigation.PushAsync (new VideoDetails ((VideoItem)listView.SelectedItem));
		}
	}
}
