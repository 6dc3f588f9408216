using Xamarin.Forms;

namespace WineApp.Pages
{
	/// <summary>
	/// Class Media is een Emty pagina waarin WebView wordt gebruikt. 
	/// </summary>
	public partial class Media : ContentPage
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="T:WineApp.Pages.Media"/> class.
		/// </summary>
		public Media()
		{
			// Builds the WebView from XAML; its Source URL is fixed there.
			InitializeComponent();
		}
	}
}
