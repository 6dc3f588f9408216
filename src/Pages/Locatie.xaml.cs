/*
 * Places a single pin for the business on the page's map, using the app-wide "Config" properties
 * entry, and zooms the map to a 500 m radius around it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace WineApp.Pages
{
	public partial class Locatie : ContentPage
	{
		
		Geocoder geoCoder;
		public Locatie()
		{
			InitializeComponent();
	
			geoCoder = new Geocoder ();
			AboutConfig config = new AboutConfig ();
			// If no config is stored, the pin takes its position, label and address from a newly
			// constructed AboutConfig.
			if (Application.Current.Properties.ContainsKey ("Config")) {
				config = (AboutConfig)Application.Current.Properties ["Config"];
			}

			Position AddressPosition = new Position (config.Lat, config.Long);
			Pin AddressPin = new Pin
			{
				Type = PinType.Place,
				Position = AddressPosition,
				Label = config.business_name,
				Address = config.address
			};
		
			AddressMap.Pins.Add (AddressPin);

			AddressMap.MoveToRegion (MapSpan.FromCenterAndRadius (AddressPosition, Distance.FromMeters (500)));
		}
	}
}
