using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.eltern
{
    /// <summary>
    /// Parent role in two variants: the birth parent and the step-parent. Each variant is a
    /// separate instance.
    /// </summary>
    public class Eltern : RoleOfRelationship
    {
        public const string RoleId = "Eltern";

        private static readonly Eltern LeiblicheEltern = new Eltern();
        private static readonly Eltern StiefEltern = new Eltern();

        /// <summary>
        /// The birth-parent instance; StiefElternObjekt returns the step-parent variant.
        /// </summary>
        public static Eltern Objekt { get; }
        public static Eltern StiefElternObjekt { get; }
        /// <summary>
        /// Separates the two shared instances; both have the same type.
        /// </summary>
        public bool IstStiefEltern { get; }

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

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
