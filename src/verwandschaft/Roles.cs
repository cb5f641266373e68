using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.verwandschaft
{
	/// <summary>
	/// Texts of the kinship roles.
	/// </summary>
	public static class Roles
	{
		/// <summary>
		/// The role's name in the neutral form; empty for no role.
		/// </summary>
		public static string AsString(RoleOfRelationship role)
		{
			return role == null ? string.Empty : role.Nominativ(person.enums.Gender.Unknown);
		}
	}

	/// <summary>
	/// Versions of the serialized relation objects.
	/// </summary>
	public static class VersionProvider
	{
		public static readonly ObjectVersion RelationshipVersion1 = new ObjectVersion(1, 0);
	}

	/// <summary>
	/// Attribute names of the relation objects.
	/// </summary>
	public static class SpecialBases
	{
		public const string RelationshipId = "RelationshipId";
		public const string RelativeId = "RelativeId";
	}
}
