/*
 * Builds the side menu entries in a fixed order and binds them to the list view that MainPage
 * listens to. Each entry pairs a title and an icon file with the page type to open. The call entry
 * is added only on phones, so other devices get one entry fewer.
 */
using System.Collections.Generic;
using WineApp.Pages;
using Xamarin.Forms;

namespace WineApp
{
    public partial class MasterPage : ContentPage
    {
        /// <summary>
        /// Exposes the listView from the markup so MainPage can handle selections and clear them.
        /// </summary>
        public ListView ListView { get { return listView; } }

        public MasterPage()
        {
            InitializeComponent();

            // The hamburger image becomes this page's icon on iOS only; this code sets no icon on
            // other platforms.
            if (Device.OS == TargetPlatform.iOS)
            {
                Icon = "hamburger.png";
            }
            // List order is menu order, top to bottom as added: 12 entries on a phone and 11
            // elsewhere.
            var masterItems = new List<MasterPageItem>();

            masterItems.Add(new MasterPageItem
            {
                Title = "Over LANDAFEN",
                IconSource = "schild_icon.png",
                TargetType = typeof(OverLANDAFEN)
            });

            masterItems.Add(new MasterPageItem
            {
                Title = "Mijn account",
                IconSource = "uw_account.png",
                TargetType = typeof(MyAccount)
            });

            masterItems.Add(new MasterPageItem
            {
                Title = "Rode Wijnen",
                IconSource = "rode_wijn.png",
                TargetType = typeof(RodeWijnen)
            });

            masterItems.Add(new MasterPageItem
            {
                Title = "Witte Wijnen",
                IconSource = "witte_wijn.png",
                TargetType = typeof(WitteWijnen)
            });

            masterItems.Add(new MasterPageItem
            {
                Title = "Champagne",
                IconSource = "champagne.png",
                TargetType = typeof(Champagne)
            });

            masterItems.Add(new MasterPageItem
            {
                Title = "Rosé Wijnen",
                IconSource = "rose_wijn.png",
                TargetType = typeof(RoseWijnen)
            });

            masterItems.Add(new MasterPageItem
            {
                Title = "Aanbiedingen",
                IconSource = "Aanbiedingen.png",
                TargetType = typeof(Aanbiedingen)
            });

            masterItems.Add(new MasterPageItem
            {
                Title = "Wijn info en advies",
                IconSource = "info.png",
                TargetType = typeof(WijnInfoEnAdvies)
            });

            // MainPage opens no page for DirectBellen and places a phone call instead, which is
            // why this entry is limited to phones.
            if (Device.Idiom == TargetIdiom.Phone)
            {
                masterItems.Add(new MasterPageItem
                {
                    Title = "Direct bellen",
                    IconSource = "direct_bellen.png",
                    TargetType = typeof(DirectBellen)
                });
            }

            masterItems.Add(new MasterPageItem
            {
                Title = "Locatie",
                IconSource = "location.png",
                TargetType = typeof(Locatie)
            });

            masterItems.Add(new MasterPageItem
            {
                Title = "Video's",
                IconSource = "video.png",
                TargetType = typeof(Videos)
            });

            masterItems.Add(new MasterPageItem
            {
                Title = "Media",
                IconSource = "media.png",
                TargetType = typeof(Media)
            });

            // Assigned once, after all entries are added. A plain List does not notify the list
            // view of later changes, so entries added afterwards would not appear.
            listView.ItemsSource = masterItems;
        }
    }
}
