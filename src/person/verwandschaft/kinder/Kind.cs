using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.kinder
{
    /// <summary>
    /// Child role in two variants, the birth child and the stepchild.
    /// </summary>
    public class Kind : RoleOfRelationship
    {
        public const string RoleId = "Kind";

        private static readonly Kind LeiblichesKind = new Kind();
        private static readonly Kind StiefKind = new Kind();

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

        /// <summary>
        /// The birth-child instance; StiefKindObjekt returns the stepchild variant.
        /// </summary>
        public static Kind Objekt { get; }
        public static Kind StiefKindObjekt { get; }
        /// <summary>
        /// Tells the two instances apart, since they share one type.
        /// </summary>
        public bool IstStiefKind { get; }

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
