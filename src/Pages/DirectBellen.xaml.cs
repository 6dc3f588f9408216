using System;

using Xamarin.Forms;

namespace WineApp.Pages
{
	/// <summary>
	/// DirectBellen is een empty pagina die meteen belt als je die opent.
	/// </summary>
	public partial class DirectBellen : ContentPage
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="T:WineApp.Pages.DirectBellen"/> class.
		/// </summary>
		public DirectBellen()
		{
			InitializeComponent();

			// Runs in the constructor, so the call starts once the page is created; Get returns
			// null when no IMakePhoneCall is registered.
			DependencyService.Get<IMakePhoneCall>().Call("0201234567");
		}

		/// <summary>
		/// Raises the button clicked event.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="args">Arguments.</param>
		void OnButtonClicked(object sender, EventArgs args)
		{
		}
	}
}
