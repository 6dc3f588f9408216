using Xamarin.Forms;

namespace WineApp.Pages
{
    public partial class RodeWijnen : ContentPage
    {
        public RodeWijnen()
        {
            // Loads the XAML, which sets the title and the WebView address; without it the page
            // shows nothing.
            InitializeComponent();
        }
    }
}
