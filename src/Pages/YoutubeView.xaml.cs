/*
 * Plays a video by loading into a web view an HTML page whose iframe fills the screen with the
 * item's embed URL. The page is rebuilt each time the view appears and swapped for an empty body
 * when it disappears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WineApp.Pages
{
	public partial class YoutubeView : ContentPage
	{

		private VideoItem m_item;
		public YoutubeView (VideoItem item)
		{
			InitializeComponent ();
			m_item = item;
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			// The item's URL becomes the iframe's src attribute as is.
			YoutubeWebView.Source = new HtmlWebViewSource {
				Html = BuildFinalHtml(BuildEmbedUrl(m_item.VideoEmbedUrl))
			};
		}

		private string BuildEmbedUrl(string videoSource)
		{
			return string.Format("<iframe style=\"overflow: hidden; height: 100 %; width: 100 %\" height=\"100%\" width=\"100%\" src=\"{0}\" frameborder=\"0\" allowfullscreen></iframe>",
				videoSource);
		}

		private string BuildFinalHtml(string embedUrl)
		{
			return string.Format("<html><body  style=\"margin: 0px; padding: 0px; overflow: hidden\">{0}</body></html>",
				embedUrl);
		}

		protected override void OnDisappearing ()
		{
			base.OnDisappearing ();
			// Loading a page with only a blank body unloads the embedded player.
			YoutubeWebView.Source = new HtmlWebViewSource{
				Html = BuildFinalHtml(" ")
			};
		}
	}
}
