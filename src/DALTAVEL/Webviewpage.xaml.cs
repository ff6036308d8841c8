/*
 * Shows a given URL in the page's web view under a given title.
 */
namespace DALTAVEL
{
    public partial class Webviewpage : ContentPage
    {
        public Webviewpage(string urlstr, string titlestr)
        {
            InitializeComponent();
            Title = titlestr;
            webview.Source = urlstr;
        }
    }
}
