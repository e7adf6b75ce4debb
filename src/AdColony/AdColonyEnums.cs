using System;

namespace AdColony {

	/// <summary>
	/// AdColony education level setting. 
	/// </summary>
	public enum AdMetadataEducationLevelType
	{
		/// <summary>
		/// Unknown is 0, the default for an unset field.
		/// </summary>
		Unknown = 0,
		GradeSchool = 1,
		SomeHighSchool = 2,
		HighSchool = 3,
		SomeCollege = 4,
		AssociateDegree = 5,
		BachelorDegree = 6,
		GraduateDegree = 7
	}

	/// <summary>
	/// AdColony gender setting. 
	/// </summary>
	public enum AdMetadataGenderType
	{
		Unknown = 0,
		Male = 1,
		Female = 2
	}

	/// <summary>
	/// AdColony marital status setting. 
	/// </summary>
	public enum AdMetadataMaritalStatusType
	{
		Unknown = 0,
		Single = 1,
		Married = 2
	}

	/// <summary>
	/// AdColony orientation type setting.
	/// </summary>
	public enum AdOrientationType
	{
		AdColonyOrientationPortrait = 0,
		AdColonyOrientationLandscape = 1,
		AdColonyOrientationAll = 2
	}

	/// <summary>
	/// AdColony zone type.
	/// </summary>
	public enum AdZoneType
	{
		/// <summary>
		/// Zone type values start at 0 with interstitial as the default.
		/// </summary>
		AdColonyZoneTypeInterstitial = 0,
		AdColonyZoneTypeBanner = 1,
		AdColonyZoneTypeNative = 2
	}
	
	/// <summary>
	/// AdColony Immersive Ads engagement type.
	/// </summary>
	public enum AdsIAPEngagementType
	{
		AdColonyIAPEngagementEndCard = 0,
		AdColonyIAPEngagementOverlay = 1
	}

	
	/// <summary>
	/// Flags enum: values combine bitwise, with None as the empty set.
	/// </summary>
	[Flags]
	public enum PubServicesNotificationType {
		None = 0,
		Toast = 1,
		Modal = 2
	}

	[Flags]
	public enum PubServicesPushNotificationType {
		None = 0,
		Badge = 1,
		Sound = 2,
		Alert = 4
	}

	public enum PubServicesStatusType {
		Unknown = 0,
		Unavailable = 1,
		Connecting = 2,
		Available = 3,
		Invisible = 4,
		Maintenance = 5,
		Disabled = 6,
		Banned = 7
	}

}
