namespace com.mivenia.family.businessobjects.common
{
	/// <summary>
	/// A program version made of its numbers, major first.
	/// </summary>
	public class ProgramVersion
	{
		private readonly int[] numbers;

		private ProgramVersion(int[] numbers)
		{
			this.numbers = numbers;
		}

		public static explicit operator ProgramVersion(int[] numbers)
		{
			return numbers == null ? null : new ProgramVersion(numbers);
		}
	}

	/// <summary>
	/// The version of the running program.
	/// </summary>
	public static class VersionInformation
	{
		public static int[] VersionArray
		{
			get
			{
				var version = typeof(VersionInformation).Assembly.GetName().Version;
				return new[] { version.Major, version.Minor, version.Build, version.Revision };
			}
		}
	}
}
