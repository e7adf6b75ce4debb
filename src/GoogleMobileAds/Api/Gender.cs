namespace GoogleMobileAds.Api
{
	/// <summary>
	/// An enumeration of genders.
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// Unknown gender.
		/// </summary>
		Unknown,

		/// <summary>
		/// The Male gender.
		/// </summary>
		Male,

		/// <summary>
		/// The Female gender.
		/// </summary>
		Female,
	}
}
