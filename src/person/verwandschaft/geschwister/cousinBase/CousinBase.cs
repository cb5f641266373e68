using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.geschwister.cousinBase
{
    /// <summary>
    /// Cousin role, one shared instance exposed through Objekt.
    /// </summary>
    public class CousinBase : RoleOfRelationship
    {
        public const string RoleId = "CousinBase";

        /// <summary>
        /// A single instance; callers compare roles against Objekt rather than creating new ones.
        /// </summary>
        private static readonly CousinBase Cousin = new CousinBase();

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

        public static CousinBase Objekt { get; }

        public override string Genitiv(Gender gender)
        {
            throw new System.NotImplementedException();
        }

        public override string Nominativ(Gender gender)
        {
            throw new System.NotImplementedException();
        }
    }
}
