using Xamarin.Forms;

namespace WineApp
{
    /// <summary>
    /// The application that a phone's host starts; the side menu and its pages hang from MainPage.
    /// </summary>
    public class App : Application
    {
        public App()
        {
            MainPage = new MainPage();
        }
    }
}
