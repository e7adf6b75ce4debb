/// <summary>
/// Three analytics choices numbered from 1, so the default value 0 matches no member.
/// </summary>
public enum CAAnalytics
{
	FireBaseAnalytics = 1,
	GoogleAnalytics = 2,
	FlurryAnalytics = 3
}
