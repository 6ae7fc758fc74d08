/*
 * Values used by the Chartboost SDK for click errors, level types and status-bar behaviour, each
 * fixed to an explicit integer.
 */
namespace ChartboostSDK
{
	public enum CBClickError
	{
		UriInvalid = 0,
		UriUnrecognized = 1,
		AgeGateFailure = 2,
		Internal = 3,
	}

	public enum CBLevelType
	{
		/// <summary>
		/// Level types start at 1, while the other two enums start at 0.
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA = 2,
		CHARACTER_LEVEL = 3,
		OTHER_SEQUENTIAL = 4,
		OTHER_NONSEQUENTIAL = 5,
	}

	public enum CBStatusBarBehavior
	{
		Ignore = 0,
		RespectButtons = 1,
		Respect = 2,
	}
}
