using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.geschwister.neffeBase
{
    /// <summary>
    /// Nephew role, one shared instance exposed through Objekt.
    /// </summary>
    public class NeffeBase : RoleOfRelationship
    {
        public const string RoleId = "NeffeBase";

        /// <summary>
        /// A single instance; callers use Objekt.
        /// </summary>
        private static readonly NeffeBase Neffe = new NeffeBase();

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

        public static NeffeBase Objekt { get; }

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
