/*
 * Main menu page of the app, built from markup by InitializeComponent. On creation it shows one
 * layout for two seconds as a splash and then swaps to the other. Each of the thirteen click
 * handlers passes a fixed address and a page title to page_navigation. That helper pushes a
 * Webviewpage when internet access is reported and otherwise shows an alert.
 */
namespace DALTAVEL
{
    public partial class MainPage : ContentPage
    {
        int count = 0;
        async void init_splash()
        {
            sl1.IsVisible = true;
            sl2.IsVisible = false;
            // The delay hands control back to the UI loop, so the first layout is drawn and stays
            // visible for two seconds before the swap below.
            await Task.Delay(2000);
            sl1.IsVisible = false;
            sl2.IsVisible = true;
        }
        public MainPage()
        {
            InitializeComponent();

            // This must come after InitializeComponent, which creates sl1 and sl2 from the markup;
            // called earlier, both would still be null.
            init_splash();
        }
        async Task page_navigation(string urlstr, string titlestr)
        {
            // Only the Internet level passes; Local, ConstrainedInternet, None or Unknown all lead
            // to the alert instead of navigation.
            if (Xamarin.Essentials.Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet)
            {
                await Navigation.PushAsync(new Webviewpage(urlstr, titlestr));
            }
            else
            {
                await DisplayAlert("Internet Status", "No internet connection available.", "OK");
            }
        }

        /// <summary>
        /// Handlers are async void because event signatures require it, so the click returns while
        /// navigation or the alert finishes.
        /// </summary>
        private async void btn1_Clicked(object sender, EventArgs e)
        {
            await page_navigation("https://congress.example/app/THEME", "Home & Theme");
        }

        private async void btn2_Clicked(object sender, EventArgs e)
        {
            await page_navigation("https://congress.example/app/SUBTHEME", "Sub Themes");
        }

        private async void btn3_Clicked(object sender, EventArgs e)
        {
            await page_navigation("https://congress.example/app/PROGSCH", "Program Schedule");
        }

        private async void btn4_Clicked(object sender, EventArgs e)
        {
            await page_navigation("https://congress.example/app/KEYNOTE", "Lead Speakers");
        }

        private async void btn5_Clicked(object sender, EventArgs e)
        {
            await page_navigation("https://congress.example/app/PRESS", "Press Release");
        }

        private async void btn6_Clicked(object sender, EventArgs e)
        {
            await page_navigation("https://congress.example/app/TRAVEL", "Travel Details");
        }

        private async void btn7_Clicked(object sender, EventArgs e)
        {
            await page_navigation("https://congress.example/app/ACCOM", "Accommodation");
        }

        private async void btn8_Clicked(object sender, EventArgs e)
        {
            await page_navigation("https://congress.example/app/EVENT-GALLERY", "Event\u00A0Gallery");
        }

        private async void btn9_Clicked(object sender, EventArgs e)
        {
            await page_navigation("https://congress.example/app/VENUE", "Venue");
        }

        private async void btn10_Clicked(object sender, EventArgs e)
        {
            await page_navigation("https://congress.example/app/ORGCOMM", "Organizing Committee");
        }

        private async void btn11_Clicked(object sender, EventArgs e)
        {
            await page_navigation("https://congress.example/app/CONT", "Contact US");
        }

        private async void btn12_Clicked(object sender, EventArgs e)
        {
            await page_navigation("https://congress.example/app/OCEANSUBMIT", "Ocean Summit");
        }

        private async void btn13_Clicked(object sender, EventArgs e)
        {
            // Like every button, this shows the alert instead of opening the page when there is no
            // internet.
            await page_navigation("https://congress.example/app/FEEDBACK", "Feedback");
        }
    }
}
