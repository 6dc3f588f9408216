using Xamarin.Forms;

namespace WineApp.Pages
{
	/// <summary>
	/// Class MyAccount dit is een empty pagina met alleen een WebView erin. 
	/// </summary>
	public partial class MyAccount : ContentPage
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="T:WineApp.Pages.MyAccount"/> class.
		/// </summary>
		public MyAccount()
		{
			// Builds the WebView from XAML; its Source URL is fixed there.
			InitializeComponent();
		}
	}
}
