/*
 * Hosts the side menu and the detail area. Picking a menu entry does one of two things: it builds
 * a new page of the entry's type inside a styled navigation bar, or, for the call entry, it dials
 * the phone number from the stored configuration.
 */
using System;
using WineApp.Pages;
using System.Xml.Serialization;
using Xamarin.Forms;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Google.Apis.YouTube.v3;
using Google.Apis.Services;

namespace WineApp
{
    public partial class MainPage : MasterDetailPage
    {
        public MainPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates masterPage from the markup.
            masterPage.ListView.ItemSelected += OnItemSelected;
        }

        void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem raises ItemSelected again with a null item, and the null check
            // ends that second call.
            var item = e.SelectedItem as MasterPageItem;
            if (item != null)
            {
                // The call item opens no page, so the menu stays as it is; its selection is cleared
                // so that tapping it again calls again.
                if (item.TargetType == typeof(DirectBellen))
                {
                    masterPage.ListView.SelectedItem = null;
                    AboutConfig currentAboutConfig = new AboutConfig();

                    // Uses the default details when no Config entry is stored.
                    if (Application.Current.Properties.ContainsKey("Config"))
                    {
                        currentAboutConfig = (AboutConfig)Application.Current.Properties["Config"];
                    }
                    DependencyService.Get<IMakePhoneCall>().Call(currentAboutConfig.phone);
                }
                else
                {
                    // Each tap builds a fresh page. The target type needs a public parameterless
                    // constructor and must derive from Page, or CreateInstance or the cast throws.
                    Detail = new NavigationPage((Page)Activator.CreateInstance(item.TargetType))
                    {
                        BarBackgroundColor = Color.FromHex("#FF262729"),
                        BarTextColor = Color.White
                    };
                    masterPage.ListView.SelectedItem = null;
                    // On tablets the menu stays open beside the page; on other idioms it closes to
                    // reveal the new page.
                    if (Device.Idiom != TargetIdiom.Tablet)
                    {
                        IsPresented = false;
                    }
                }
            }
        }
    }
}
