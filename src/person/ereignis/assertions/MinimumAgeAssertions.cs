namespace com.mivenia.family.businessobjects.person.ereignis.assertions
{
	/// <summary>
	/// Youngest plausible age at a marriage.
	/// </summary>
	public static class MarriageMinimumAgeAssertion
	{
		public const int MINIMUM_AGE = 16;
	}

	/// <summary>
	/// Youngest plausible age at a partnership.
	/// </summary>
	public static class PartnershipMinimumAgeAssertion
	{
		public const int MINIMUM_AGE = 14;
	}
}
