/*
 * Downloads an about-page record from a remote XML document each time the page appears, binds it
 * to the page and its opening-hours list, and stores it in the application properties under
 * "Config". The tap handlers then act on that record: most read the config field, while the phone
 * handler reads the stored copy.
 */
using Xamarin.Forms;

namespace WineApp.Pages
{
	public partial class OverLANDAFEN : ContentPage
	{
		bool expandOpeningHours;

		public AboutConfig config;

		public OverLANDAFEN()
		{
			config = new AboutConfig();
			InitializeComponent();
			// Title is centred horizontally, with its bottom 10 units above the bottom edge of
			// OwnersImage; for example, a 400-wide header and a 120-wide label give x = 200 - 60 =
			// 140.
			System.Func<RelativeLayout, double> getLabelWidth = parent => Title.Measure(HeaderLayout.Width, HeaderLayout.Height, flags: MeasureFlags.None).Request.Width;
			System.Func<RelativeLayout, double> getLabelHeight = parent => Title.Measure(HeaderLayout.Width, HeaderLayout.Height, flags: MeasureFlags.None).Request.Height;
			RelativeLayout.SetBoundsConstraint(Title, BoundsConstraint.FromExpression(() => new Rectangle(
				HeaderLayout.Width/2 - getLabelWidth(HeaderLayout)/2,
				OwnersImage.Height - getLabelHeight(HeaderLayout) - 10,
				getLabelWidth(HeaderLayout),
				getLabelHeight(HeaderLayout)), null));
		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();

			// Any download, timeout or parse failure is swallowed, so the earlier config stays in
			// place and is still bound below.
			try
			{
				string result;
				using (var client = new System.Net.Http.HttpClient())
				{
					client.Timeout = System.TimeSpan.FromMinutes(3);
					result = await client.GetStringAsync("https://www.winemerchant.example/about.xml");
				}

				config = AboutConfig.Deserialize(result);
				// Turns each literal backslash-n pair in the text into a real line break.
				config.description = config.description.Replace("\\n", System.Environment.NewLine);
			}
			catch (System.Exception)
			{
				// ignored
			}

			BindingContext = config;

			openingHoursList.ItemsSource = config.opening_hours;

			App.Current.Properties["Config"] = config;
		}

		void OnDescriptionTap(object sender, System.EventArgs args)
		{
			DescriptionLabel.LineBreakMode = Xamarin.Forms.LineBreakMode.WordWrap;
			// Tapping only expands the description to wrapped text at a fixed height; nothing in
			// this page shrinks it back.
			DescriptionLabel.HeightRequest = 130;
		}

		void OnRecensiesTap(object sender, System.EventArgs args)
		{
			Device.OpenUri(new System.Uri(config.reviews));
		}

		void OnFacebookTap(object sender, System.EventArgs args)
		{
			Device.OpenUri(new System.Uri(config.facebook));
		}

		void OnWebsiteTap(object sender, System.EventArgs args)
		{
			Device.OpenUri(new System.Uri(config.website));
		}

		void OnPhoneTap(object sender, System.EventArgs args)
		{
			AboutConfig currentAboutConfig = new AboutConfig();
			if (App.Current.Properties.ContainsKey("Config"))
			{
				currentAboutConfig = (AboutConfig)App.Current.Properties["Config"];
			}

			DependencyService.Get<IMakePhoneCall>().Call(currentAboutConfig.phone);
		}

		void OnSendEmail(object sender, System.EventArgs args)
		{
			DependencyService.Get<ISendEmail>().Send(config.email);
		}

		void OnExpandOpeningHours(object sender, System.EventArgs args)
		{
			// The flag starts false, so the first tap shows the list and swaps the icon; each
			// later tap flips both back.
			if (!expandOpeningHours)
			{
				ExpandImage.Source = "ic_expand_less_white_24dp.png";
				expandOpeningHours = true;
				openingHoursList.IsVisible = true;
			}
			else
			{
				expandOpeningHours = false;
				ExpandImage.Source = "ic_expand_more_white_24dp.png";
				openingHoursList.IsVisible = false;
			}
		}
	}
}
