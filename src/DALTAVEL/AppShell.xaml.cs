/*
 * Builds the app's navigation shell from its XAML markup alone.
 */
namespace DALTAVEL;

public partial class AppShell : Shell
{
	public AppShell()
	{
		InitializeComponent();
	}
}
