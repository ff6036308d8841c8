// Stand-in for the device's connectivity in Xamarin.Essentials, whose net10.0 build only throws
// NotImplementedInReferenceAssemblyException. It answers from this machine's network interfaces.
using System.Net.NetworkInformation;

namespace Xamarin.Essentials
{
	public enum NetworkAccess
	{
		None,
		Internet
	}

	public static class Connectivity
	{
		public static NetworkAccess NetworkAccess =>
			NetworkInterface.GetAllNetworkInterfaces().Any(n =>
				n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus == OperationalStatus.Up)
				? NetworkAccess.Internet
				: NetworkAccess.None;
	}
}
