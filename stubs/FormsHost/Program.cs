// Stand-in for a phone's host: starts the app, shows it on a text screen and taps it.
// Usage: mono FormsHost.exe [--tablet] [TAP ...]. A tap names a menu row, or an element of the
// page shown by its text or image file name; "back" is the phone's back button.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Maps;

namespace WineApp.Stubs
{
    public class Host
    {
        const int ScreenWidth = 60;
        const string Indent = "  ";

        readonly MainLoop loop = new MainLoop();

        public App App { get; private set; }

        public Page Shown { get; private set; }

        MainPage Root => (MainPage)App.MainPage;

        MasterPage Menu => (MasterPage)Root.Master;

        /// <summary>
        /// An alert shows as a line of the screen, and its button is pressed at once.
        /// </summary>
        static Host()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Host), Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine("!! {0}: {1} [{2}]", alert.Title, alert.Message, alert.Cancel);
                alert.SetResult(false);
            });
        }

        static void Main(string[] args)
        {
            var host = Start(args.Contains("--tablet"));
            foreach (var tap in args.Where(a => a != "--tablet"))
            {
                Console.WriteLine("> " + tap);
                try
                {
                    host.Tap(tap);
                }
                catch (ArgumentException e)
                {
                    Console.Error.WriteLine(e.Message);
                    Environment.Exit(1);
                }
            }
        }

        public static Host Start(bool tablet)
        {
            Device.PlatformServices = new PlatformServices();
            Device.SetIdiom(tablet ? TargetIdiom.Tablet : TargetIdiom.Phone);
            Device.Info = new Screen(tablet);
            ExpressionSearch.Default = new ExpressionSearcher();
            var host = new Host();
            host.loop.Run(() =>
            {
                host.App = new App();
                Application.Current = host.App;
            });
            host.ShowCurrentPage();
            return host;
        }

        public void Tap(string target)
        {
            loop.Run(() =>
            {
                var row = Menu.ListView.ItemsSource.Cast<MasterPageItem>().FirstOrDefault(item => item.Title == target);
                if (target == "back")
                    Back();
                else if (row != null)
                {
                    // A phone's user opens the menu before choosing a row.
                    Root.IsPresented = true;
                    Menu.ListView.SelectedItem = row;
                }
                else
                    Activate(Find(Shown, target) ?? throw new ArgumentException("Nothing to tap: " + target));
            });
            ShowCurrentPage();
        }

        void Back()
        {
            if (App.MainPage.Navigation.ModalStack.Count > 0)
                App.MainPage.Navigation.PopModalAsync();
            else
                ((NavigationPage)Root.Detail).PopAsync();
        }

        Page CurrentPage()
        {
            var modals = App.MainPage.Navigation.ModalStack;
            return modals.Count > 0 ? modals[modals.Count - 1] : ((NavigationPage)Root.Detail).CurrentPage;
        }

        void ShowCurrentPage()
        {
            var page = CurrentPage();
            if (page != Shown)
            {
                loop.Run(() =>
                {
                    Shown?.SendDisappearing();
                    Shown = page;
                    // As a page's renderer does: the page may now send alerts.
                    ((IVisualElementController)page).IsPlatformEnabled = true;
                    page.SendAppearing();
                });
            }
            Print();
        }

        void Print()
        {
            Console.WriteLine("== Menu: {0} ({1})", Menu.Title, Root.IsPresented ? "shown" : "hidden");
            Print(Menu.ListView);
            Console.WriteLine("== Page: {0}", Shown.Title ?? Shown.GetType().Name);
            Print(Shown);
        }

        void Print(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            switch (element)
            {
                case Label label when !string.IsNullOrEmpty(label.Text):
                    Console.WriteLine(Indent + OnScreen(label));
                    break;
                case Button button:
                    Console.WriteLine(Indent + "[" + button.Text + "]");
                    break;
                case Image image when TapTarget(image) != null:
                    Console.WriteLine(Indent + "<" + ImageName(image) + ">");
                    break;
                case WebView webView:
                    Console.WriteLine(Indent + "WebView " + (webView.Source is UrlWebViewSource url ? url.Url : ((HtmlWebViewSource)webView.Source)?.Html));
                    break;
                case Map map:
                    var region = map.Region;
                    Console.WriteLine(Indent + "Map centre {0}, {1}; span {2:0.#####} x {3:0.#####} degrees", region.Center.Latitude, region.Center.Longitude, region.LatitudeDegrees, region.LongitudeDegrees);
                    foreach (var pin in map.Pins)
                        Console.WriteLine(Indent + "Pin {0}, {1} at {2}, {3}", pin.Label, pin.Address, pin.Position.Latitude, pin.Position.Longitude);
                    break;
                case ListView list:
                    foreach (var cell in list.TemplatedItems)
                        Console.WriteLine(Indent + "- " + string.Join(" | ", Texts(cell)));
                    return;
            }
            foreach (var child in element.LogicalChildren)
                Print(child);
        }

        /// <summary>
        /// A label that is cut at its tail shows one line of the screen.
        /// </summary>
        static string OnScreen(Label label)
        {
            bool cut = label.LineBreakMode == LineBreakMode.TailTruncation && label.Text.Length > ScreenWidth;
            return cut ? label.Text.Substring(0, ScreenWidth - 3) + "..." : label.Text;
        }

        static IEnumerable<string> Texts(Element element)
        {
            switch (element)
            {
                case TextCell cell:
                    return new[] { cell.Text };
                case ViewCell cell:
                    return Texts(cell.View);
                case Label label:
                    return new[] { label.Text };
                default:
                    return element.LogicalChildren.SelectMany(Texts);
            }
        }

        static string ImageName(Image image)
        {
            return image.Source is FileImageSource file ? file.File : (image.Source as UriImageSource)?.Uri.ToString();
        }

        Element Find(Element element, string target)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return null;
            if ((element is Label label && (label.Text == target || OnScreen(label) == target)) || (element as Button)?.Text == target || (element is Image image && ImageName(image) == target))
                return element;
            if (element is ListView list)
                return list.TemplatedItems.FirstOrDefault(cell => Texts(cell).Contains(target));
            return element.LogicalChildren.Select(child => Find(child, target)).FirstOrDefault(found => found != null);
        }

        static View TapTarget(Element element)
        {
            for (var view = element as View; view != null; view = view.Parent as View)
                if (view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                    return view;
            return null;
        }

        static void Activate(Element element)
        {
            if (element is Cell cell)
                ((ListView)cell.Parent).SelectedItem = cell.BindingContext;
            else if (element is Button button)
                button.SendClicked();
            else
            {
                var view = TapTarget(element) ?? throw new ArgumentException("Not tappable: " + element);
                foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                    tap.SendTapped(view);
            }
        }
    }
}
