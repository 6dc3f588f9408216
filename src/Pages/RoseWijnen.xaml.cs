using Xamarin.Forms;

namespace WineApp.Pages
{
    public partial class RoseWijnen : ContentPage
    {
        public RoseWijnen()
        {
            // Loads the XAML, which sets the title and the WebView address; without it the page
            // shows nothing.
            InitializeComponent();
        }
    }
}
