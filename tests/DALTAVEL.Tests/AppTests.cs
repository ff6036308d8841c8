/*
 * Runs the host as a child process, then checks its printed lines for the startup screens, a
 * tapped button's page, and an alert when networking is cut off.
 */
using System.Diagnostics;
using Xunit;

namespace DALTAVEL.Tests;

// Starts the app in the phone's stand-in, stubs/Host, as a user does, and reads what it shows.
public class AppTests
{
	static string Run(string command, params string[] args)
	{
		var start = new ProcessStartInfo(command) { RedirectStandardOutput = true };
		foreach (var arg in args)
			start.ArgumentList.Add(arg);
		using var process = Process.Start(start)!;
		// Reads all output before waiting, so a full pipe cannot block the child.
		var output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		Assert.Equal(0, process.ExitCode);
		return output;
	}

	static readonly string Host = Path.Combine(AppContext.BaseDirectory, "Host.dll");

	[Fact]
	public void StartShowsTheSplashThenTheMenuOf13Buttons()
	{
		var lines = Run("dotnet", Host).Split('\n');

		// The first three lines are printed before any tap; button lines begin with two spaces and
		// a bracket.
		Assert.Equal("Shell: GALROLIA 2024", lines[0]);
		Assert.Equal("Splash: File: woscsplash.png (sl1 visible: True, sl2 visible: False)", lines[1]);
		Assert.Equal("Menu: (sl1 visible: False, sl2 visible: True)", lines[2]);
		Assert.Equal(13, lines.Count(l => l.StartsWith("  [")));
		Assert.Contains("  [GALROLIA 2024 & Theme]", lines);
	}

	[Fact]
	public void AButtonOpensItsSection()
	{
		Assert.Contains("Tap \"Venue\": page \"Venue\" showing https://congress.example/app/VENUE", Run("dotnet", Host, "Venue"));
	}

	[Fact]
	public void WithoutNetworkTheAlertShowsAndNoPageIsPushed()
	{
		// unshare -n gives the host a new network namespace holding only loopback, so Connectivity
		// reports None.
		var output = Run("unshare", "-n", "dotnet", Host, "Venue");

		Assert.Contains("Tap \"Venue\": alert \"Internet Status\": \"No internet connection available.\" [OK]", output);
		Assert.DoesNotContain(": page ", output);
	}
}
