// Stand-in for the Google Mobile Ads plugin: the three types that IAdLoaderClient names, empty, as nothing
// calls a member of them. No ad is requested.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}
}
