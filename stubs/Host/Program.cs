// Stands in for the phone: no MAUI platform runs on Linux, so this console host starts the app through
// MauiProgram, gives the window, shell and MainPage a minimal handler, prints what the screen shows,
// taps the buttons named on its command line and prints the page or alert that appears.
using DALTAVEL;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Extensions.DependencyInjection;

var app = MauiProgram.CreateMauiApp();
var alerts = new List<AlertArguments>();
var context = new MauiContext(new PhoneServices(app.Services, (page, alert) =>
{
	alerts.Add(alert);
	return Task.FromResult(true);
}));
var window = (Window)app.Services.GetRequiredService<IApplication>().CreateWindow(new ActivationState(context));
window.Handler = new PhoneHandler(context);
var shell = (Shell)window.Page!;
shell.Handler = new PhoneHandler(context);
var content = shell.CurrentItem.CurrentItem.CurrentItem;
var main = (MainPage)((IShellContentController)content).GetOrCreateContent();
main.Handler = new PhoneHandler(context);

Console.WriteLine($"Shell: {content.Title}");
var sl1 = main.FindByName<StackLayout>("sl1");
var sl2 = main.FindByName<StackLayout>("sl2");
Console.WriteLine($"Splash: {main.FindByName<Image>("splashImage").Source} (sl1 visible: {sl1.IsVisible}, sl2 visible: {sl2.IsVisible})");
WaitFor(() => sl2.IsVisible);
Console.WriteLine($"Menu: (sl1 visible: {sl1.IsVisible}, sl2 visible: {sl2.IsVisible})");
var buttons = main.GetVisualTreeDescendants().OfType<Button>().ToList();
foreach (var button in buttons)
	Console.WriteLine($"  [{button.Text}]");

foreach (var text in args)
{
	var button = buttons.FirstOrDefault(b => b.Text == text);
	if (button == null)
	{
		Console.WriteLine($"Tap \"{text}\": no such button");
		continue;
	}
	var pages = shell.Navigation.NavigationStack.Count;
	alerts.Clear();
	((IButtonController)button).SendClicked();
	WaitFor(() => shell.Navigation.NavigationStack.Count > pages || alerts.Count > 0);
	if (shell.Navigation.NavigationStack.Count > pages)
	{
		var page = shell.Navigation.NavigationStack[^1];
		var url = page.GetVisualTreeDescendants().OfType<WebView>().Single().Source as UrlWebViewSource;
		Console.WriteLine($"Tap \"{text}\": page \"{page.Title}\" showing {url?.Url}");
	}
	else if (alerts.Count > 0)
		Console.WriteLine($"Tap \"{text}\": alert \"{alerts[0].Title}\": \"{alerts[0].Message}\" [{alerts[0].Cancel}]");
	else
		Console.WriteLine($"Tap \"{text}\": nothing appeared");
}

// Waits up to five seconds for what the app does after its own delay or await.
static void WaitFor(Func<bool> done)
{
	for (var waited = 0; !done() && waited < 5000; waited += 50)
		Thread.Sleep(50);
}

// The app's services, with the phone's alert under the key where MAUI looks for it.
class PhoneServices(IServiceProvider services, Func<Page, AlertArguments, Task<bool>> alert) : IKeyedServiceProvider
{
	public object? GetService(Type serviceType) => services.GetService(serviceType);

	public object? GetKeyedService(Type serviceType, object? serviceKey) =>
		"Microsoft.Maui.Controls.DisplayAlert".Equals(serviceKey) && serviceType == alert.GetType()
			? alert
			: (services as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey);

	public object GetRequiredKeyedService(Type serviceType, object? serviceKey) =>
		GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"No service {serviceType} under {serviceKey}");
}

// The least a view needs of its platform: the MauiContext, and no native view.
class PhoneHandler(IMauiContext context) : IViewHandler
{
	public IMauiContext? MauiContext { get; private set; } = context;
	public IView? VirtualView { get; private set; }
	IElement? IElementHandler.VirtualView => VirtualView;
	public object? PlatformView => null;
	public object? ContainerView => null;
	public bool HasContainer { get; set; }

	public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;
	public void SetVirtualView(IElement view) => VirtualView = view as IView;
	public void UpdateValue(string property) { }
	public void Invoke(string command, object? args = null) { }
	public void DisconnectHandler() => VirtualView = null;
	public Size GetDesiredSize(double widthConstraint, double heightConstraint) => Size.Zero;
	public void PlatformArrange(Rect frame) { }
}
