/*
 * Drives the app through Host.Start, which builds it as a phone or a tablet, and host.Tap, which
 * acts on an element by its text or image name. The host prints what it shows to the console. The
 * constructor redirects the console into a StringWriter, and Screen reads that buffer and clears
 * it. Assertions therefore check the lines printed since the previous Screen call, and host.Shown
 * gives the page on view. Details come either from AboutConfig defaults or from an AboutConfig
 * stored under the "Config" key of Application.Current.Properties. The video tests point the
 * YouTube client at a local address through the environment variable named by
 * YouTubeService.BaseUriVariable, and Dispose undoes both that variable and the console
 * redirection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Google.Apis.YouTube.v3;
using WineApp.Stubs;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xunit;

namespace WineApp.Tests
{
    /// <summary>
    /// Voorbeeld Wijnhandel, started and tapped through the host stand-in as a phone runs it.
    /// </summary>
    public class PhoneAppTests : IDisposable
    {
        /// <summary>
        /// Keeps the real console writer so Dispose can restore it. xUnit makes a new instance for
        /// each test, so each test gets its own screen buffer.
        /// </summary>
        readonly TextWriter console = Console.Out;
        readonly StringWriter screen = new StringWriter();

        public PhoneAppTests()
        {
            // Redirecting here catches everything the host prints, including what it prints during
            // Host.Start.
            Console.SetOut(screen);
        }

        public void Dispose()
        {
            Console.SetOut(console);
            // Clearing the variable stops one test's local address from leaking into later tests
            // in the same process.
            Environment.SetEnvironmentVariable(YouTubeService.BaseUriVariable, null);
        }

        /// <summary>
        /// What the host printed since the last look.
        /// </summary>
        string Screen()
        {
            var shown = screen.ToString();
            // Clearing makes each call return only new output, so DoesNotContain checks see just
            // the latest step.
            screen.GetStringBuilder().Clear();
            return shown;
        }

        static int FreePort()
        {
            // Binding to port 0 makes the OS choose an unused port, which is read back and then
            // released.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Stopping frees the port so YouTubeServer can bind it, or so that nothing listens
            // there at all.
            listener.Stop();
            return port;
        }

        [Fact]
        public void StartsOnTheMenuWithOverLandafen()
        {
            var host = Host.Start(tablet: false);

            Assert.IsType<MainPage>(host.App.MainPage);
            // Host.Start alone prints both the menu and the first page, without any tap.
            var shown = Screen();
            Assert.Contains("== Menu: Voorbeeld Wijnhandel", shown);
            Assert.Contains("== Page: Over LANDAFEN", shown);
        }

        [Fact]
        public void MenuOpensPagesAndCallsOnlyOnAPhone()
        {
            var phone = Host.Start(tablet: false);
            // The phone menu offers the call entry, and the tablet menu below lacks it.
            Assert.Contains("- Direct bellen", Screen());
            phone.Tap("Champagne");
            var shown = Screen();
            // On a phone, opening a page hides the menu; on a tablet the menu stays shown.
            Assert.Contains("== Menu: Voorbeeld Wijnhandel (hidden)", shown);
            Assert.Contains("== Page: Champagne", shown);

            // Screen was cleared above, so the next check sees only the tablet's output.
            var tablet = Host.Start(tablet: true);
            Assert.DoesNotContain("Direct bellen", Screen());
            tablet.Tap("Locatie");
            shown = Screen();
            Assert.Contains("== Menu: Voorbeeld Wijnhandel (shown)", shown);
            Assert.Contains("== Page: Locatie", shown);
        }

        [Fact]
        public void OverLandafenShowsAndActsOnTheDetails()
        {
            // A fresh AboutConfig holds the expected texts. The first page shows the address,
            // while the description and the hours start folded.
            var about = new AboutConfig();
            var host = Host.Start(tablet: false);
            var shown = Screen();
            Assert.Contains(about.address, shown);
            Assert.DoesNotContain(about.description, shown);
            Assert.DoesNotContain("Maandag", shown);

            // The expand icon unfolds the opening hours, and each day prints as "- day | hours".
            host.Tap("ic_expand_more_white_24dp.png");
            Assert.Contains("- Maandag | 8:00 - 18:00", Screen());
            host.Tap("ic_expand_less_white_24dp.png");
            Assert.DoesNotContain("Maandag", Screen());
            host.Tap(about.description);
            Assert.Contains(about.description, Screen());

            host.Tap(about.email);
            Assert.Contains("Mail " + about.email, Screen());
            host.Tap(about.phone);
            Assert.Contains("Call " + about.phone, Screen());
            host.Tap(about.website);
            // Comparing against the Uri form expects the normalised text, for example a bare host
            // gaining a trailing slash.
            Assert.Contains("Open " + new Uri(about.website), Screen());
            host.Tap(about.facebook);
            Assert.Contains("Open " + about.facebook, Screen());
            // The reviews link is reached through its label rather than its URL text.
            host.Tap("Recensies");
            Assert.Contains("Open " + about.reviews, Screen());
        }

        [Fact]
        public void DirectBellenCallsTheStoredNumberElseTheBuiltInOne()
        {
            var host = Host.Start(tablet: false);
            // With the key gone, the call falls back to the built-in number.
            Application.Current.Properties.Remove("Config");
            host.Tap("Direct bellen");
            Assert.Contains("Call " + new AboutConfig().phone, Screen());

            // Only phone is set here, so the other fields keep their defaults. The second call
            // picks this value up, so the number is read after start-up.
            Application.Current.Properties["Config"] = new AboutConfig { phone = "020 765 43 21" };
            host.Tap("Media");
            host.Tap("Direct bellen");
            Assert.Contains("Call 020 765 43 21", Screen());
        }

        [Fact]
        public void LocatieCentresOnTheStoredShop()
        {
            var host = Host.Start(tablet: false);
            // The config is stored before the tap, so the map page is built from these values.
            Application.Current.Properties["Config"] = new AboutConfig { business_name = "Filiaal", address = "Dam 1, Amsterdam", Lat = 52.37, Long = 4.89 };

            host.Tap("Locatie");

            // The page content is the Map itself.
            var map = (Map)((ContentPage)host.Shown).Content;
            Assert.Equal(52.37, map.Region.Center.Latitude);
            Assert.Equal(4.89, map.Region.Center.Longitude);
            // 500 m on each side of the centre, a degree of latitude being about 111.2 km.
            Assert.Equal(1000 / 111195.0, map.Region.LatitudeDegrees, 6);
            // There must be exactly one pin, carrying the business name and address and standing
            // at the region centre.
            var pin = Assert.Single(map.Pins);
            Assert.Equal(new[] { "Filiaal", "Dam 1, Amsterdam" }, new[] { pin.Label, pin.Address });
            Assert.Equal(map.Region.Center, pin.Position);
        }

        [Fact]
        public void VideosListsThePlaylistAndOpensAVideo()
        {
            int port = FreePort();
            // Serves sample.json on the free port, and the variable below sends the client there.
            var server = new YouTubeServer(port, "sample.json");
            server.Start();
            Environment.SetEnvironmentVariable(YouTubeService.BaseUriVariable, "http://127.0.0.1:" + port + "/");
            // The finally block stops the server even when an assertion fails.
            try
            {
                var host = Host.Start(tablet: false);
                host.Tap("Video's");

                // Reading ItemsSource back as VideoItem gives the playlist order.
                var items = ((IEnumerable<VideoItem>)host.Shown.FindByName<ListView>("listView").ItemsSource).ToList();
                Assert.Equal(new[] { "Wijn proeven in vijf stappen", "Het oogstfeest, heel de dag" }, items.Select(i => i.VideoTitle));
                // Durations are hh:mm:ss with hours not wrapped into days, so "26:03:04" stays as
                // it is.
                Assert.Equal(new[] { "00:04:13", "26:03:04" }, items.Select(i => i.Duration));
                Assert.Equal(new[] { "1500 Weergaven", "27 Weergaven" }, items.Select(i => i.ViewsString));

                // Tapping a title opens its detail page, which lists the owner, duration, views
                // and description.
                var video = items[1];
                host.Tap(video.VideoTitle);
                var shown = Screen();
                foreach (var text in new[] { video.VideoOwner, "26:03:04", "27 Weergaven", video.VideoDescription })
                    Assert.Contains(text, shown);
                host.Tap("Delen");
                Assert.Contains("Share " + video.VideoUrl, Screen());

                // The thumbnail opens the player page, whose HTML embeds an iframe with
                // VideoEmbedUrl. The page is kept so it can be inspected after going back.
                host.Tap(video.VideoImage);
                var player = host.Shown;
                Assert.Contains("src=\"" + video.VideoEmbedUrl + "\"", Screen());
                host.Tap("back");
                // Leaving the player clears the embed from its HTML.
                Assert.DoesNotContain("iframe", ((HtmlWebViewSource)player.FindByName<WebView>("YoutubeWebView").Source).Html);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void VideosStaysEmptyWithoutTheServer()
        {
            // The freed port has no listener, so the playlist request fails.
            Environment.SetEnvironmentVariable(YouTubeService.BaseUriVariable, "http://127.0.0.1:" + FreePort() + "/");
            var host = Host.Start(tablet: false);

            host.Tap("Video's");

            Assert.Contains("== Page: Video's", Screen());
            // The page still opens, and the list is left without a source.
            Assert.Null(host.Shown.FindByName<ListView>("listView").ItemsSource);
        }

        [Fact]
        public void WebPagesShowTheShopAddresses()
        {
            // Maps each menu label to the address its page loads.
            var pages = new Dictionary<string, string>
            {
                ["Mijn account"] = "https://www.shop.example/mijn-gegevens.html",
                ["Media"] = "https://www.shop.example/media-app.html",
                ["Wijn info en advies"] = "https://www.vintnerstore.example/wijn-informatie.html",
                ["Witte Wijnen"] = "https://www.vintnerstore.example/Witte-Wijn-assortiment.html#Formaat=1",
                ["Rode Wijnen"] = "https://www.vintnerstore.example/Rode-Wijn-assortiment.html#Formaat=1",
                ["Champagne"] = "https://www.vintnerstore.example/Champagne-assortiment.html#Formaat=1",
                ["Rosé Wijnen"] = "https://www.vintnerstore.example/Rose-Wijn-assortiment.html#Formaat=1",
                ["Aanbiedingen"] = "https://www.vintnerstore.example/Aanbiedingen-assortiment.html#Formaat=1",
            };
            var host = Host.Start(tablet: false);

            foreach (var page in pages)
            {
                host.Tap(page.Key);
                // The title line and the indented WebView line must be adjacent, which ties each
                // address to its own page.
                Assert.Contains("== Page: " + page.Key + Environment.NewLine + "  WebView " + page.Value, Screen());
            }
        }

        [Fact]
        public void DeserializeReadsAWineappDocument()
        {
            // Only a few elements are given; the rest should keep their AboutConfig defaults.
            var config = AboutConfig.Deserialize(
                "<wineapp><business_name>Filiaal</business_name><Lat>52.5</Lat>" +
                "<opening_hours><OpeningHours><day>Zaterdag</day><hours>10:00 - 16:00</hours></OpeningHours></opening_hours></wineapp>");

            Assert.Equal("Filiaal", config.business_name);
            Assert.Equal(52.5, config.Lat);
            var day = Assert.Single(config.opening_hours);
            Assert.Equal(new[] { "Zaterdag", "10:00 - 16:00" }, new[] { day.day, day.hours });
            Assert.Equal(new AboutConfig().phone, config.phone);
            Assert.Equal(new AboutConfig().Long, config.Long);
            // An empty document keeps the five default opening-hours entries.
            Assert.Equal(5, AboutConfig.Deserialize("<wineapp />").opening_hours.Length);
        }

        [Fact]
        public void DeserializeThrowsOnAMalformedDocument()
        {
            // An unclosed element and a comma decimal both surface as InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => AboutConfig.Deserialize("<wineapp><phone>1</wineapp>"));
            Assert.Throws<InvalidOperationException>(() => AboutConfig.Deserialize("<wineapp><Lat>51,8</Lat></wineapp>"));
        }
    }
}
