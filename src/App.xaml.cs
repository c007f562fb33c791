using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace XF_Carousel
{
	public partial class App : Xamarin.Forms.Application
	{
		public App ()
		{
			// Runs first so whatever App.xaml declares is loaded before the main page is created.
			InitializeComponent();
            MainPage = new XF_Carousel.MainPage();
		}

		protected override void OnStart ()
		{
			// Handle when your app starts
		}

		protected override void OnSleep ()
		{
			// Handle when your app sleeps
		}

		protected override void OnResume ()
		{
			// Handle when your app resumes
		}
	}
}
