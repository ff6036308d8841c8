/*
 * Starts the MAUI app by loading its XAML markup, then showing an AppShell as the main page.
 */
namespace DALTAVEL;

public partial class App : Application
{
	public App()
	{
		// Runs first so resources declared in App.xaml exist before the shell is built.
		InitializeComponent();

		MainPage = new AppShell();
	}
}
