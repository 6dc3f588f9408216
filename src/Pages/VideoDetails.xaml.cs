/*
 * Shows one video item's details; the item is the binding context and is kept for the share and
 * tap handlers. On iOS the constructor wraps the embed URL in a full-size iframe page for the web
 * view and returns early, so the tablet height applies only on other platforms.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Share;


namespace WineApp.Pages
{
    public partial class VideoDetails : ContentPage
    {
        VideoItem m_item;
        public VideoDetails(VideoItem item)
        {
            InitializeComponent();
            BindingContext = item;
            m_item = item;

            if (Device.OS == TargetPlatform.iOS)
            {
                shareButton.TextColor = Color.White;
                var source = new HtmlWebViewSource();
                source.Html = BuildFinalHtml(BuildEmbedUrl(m_item.VideoEmbedUrl));

                YoutubeWebView.Source = source;
                return;
            }

            if (Device.Idiom == TargetIdiom.Tablet)
            {
                VideoLayout.HeightRequest = 360;
            }
        }

        void OnButtonClick(object sender, EventArgs args)
        {
            CrossShare.Current.ShareLink(m_item.VideoUrl);
        }

        async void OnVideoTap(object sender, EventArgs args)
        {
            await Navigation.PushModalAsync(new YoutubeView(m_item));
        }

        string BuildEmbedUrl(string videoSource)
        {
            // Takes the embed URL and returns iframe markup, not a URL, for BuildFinalHtml to
            // wrap.
            return string.Format("<iframe style=\"overflow: hidden; height: 100 %; width: 100 %\" height=\"100%\" width=\"100%\" src=\"{0}\" frameborder=\"0\" allowfullscreen></iframe>", videoSource);
        }

        string BuildFinalHtml(string embedUrl)
        {
            // Zero margin and hidden overflow let the iframe fill the web view without scrollbars.
            string html = @"<html><body  style=""margin: 0px; padding: 0px; overflow: hidden"">{0}</body></html>";

            return string.Format(html, embedUrl);
        }
    }
}
