// Stand-in for Android.Runtime.ResourceIdManager of the Android host (Mono.Android), which can't be had here.
// The Resource designer files call it; there are no Android resource ids to update off the phone.
namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues()
		{
		}
	}
}
