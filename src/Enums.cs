/// <summary>Different types of native ads that are available to the user. 
/// </summary>
public enum NativeAds
{
    /// <summary>
    /// Explicit numbers identify networks; keep them distinct across these enums.
    /// </summary>
    ADMOBNATIVEAD = 27,
}

/// <summary>Different analytics that are available to the user.
/// </summary>
public enum Analytics
{
    /// <summary>
    /// Zero means none is selected, the default for an unset field.
    /// </summary>
    NoAnalytics = 0,
    Google = 16,
    Flurry = 17,
}


/// <summary>Different banner that are available to the user.
/// </summary>
public enum AdNetworkTypeBanner
{
    ADMOBBANNER = 28,
}

/// <summary>Different size of banners that are available to the user.
/// </summary>
public enum AdmobBannerSize
{
    /// <summary>The standard smartphone banner.</summary>
    Banner = 1,

    /// <summary>The large rectangular banner.</summary>
    MediumRectangle = 2,

    /// <summary>The full-size banner.</summary>
    IABBanner = 3,

    /// <summary>The typical tablet banner.</summary>
    Leaderboard = 4,

    /// <summary>Automatically chooses the right ad size for the
    /// screen the ad is shown on.</summary>
    SmartBanner = 5,
}

/// <summary>
/// Selects how queued ad networks are tried, in turn or by priority.
/// </summary>
public enum AdNetworkQueueType
{ 
	RoundRobin = 1,
	Priority = 2

}

/// <summary>
/// Store platform codes use 41–43, apart from the network numbers above.
/// </summary>
public enum Platform
{
	Google = 41,
	Apple = 42,
	Amazon = 43,
}
