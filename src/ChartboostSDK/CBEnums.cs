/*
 * Chartboost enumerations for status-bar behavior, level categories numbered from 1, and kinds of
 * click error.
 */
namespace ChartboostSDK
{
	public enum CBStatusBarBehavior
	{
		Ignore,
		RespectButtons,
		Respect
	}
	
	public enum CBLevelType
	{
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA = 2,
		CHARACTER_LEVEL = 3,
		OTHER_SEQUENTIAL = 4,
		OTHER_NONSEQUENTIAL = 5
	}
	
	public enum CBClickError
	{
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}
}
