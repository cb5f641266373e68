using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.geschwister
{
    /// <summary>
    /// Sibling role in three variants: full, step and half. Each variant is a separate shared
    /// instance.
    /// </summary>
    public class Geschwister : RoleOfRelationship
    {
        public const string RoleId = "Geschwister";

        private static readonly Geschwister LeiblicheGeschwister = new Geschwister();
        private static readonly Geschwister StiefGeschwister = new Geschwister();
        private static readonly Geschwister HalbGeschwister = new Geschwister();

        /// <summary>
        /// Callers pick the variant through these three properties, not with new.
        /// </summary>
        public static Geschwister GeschwisterObjekt { get; }
        public static Geschwister StiefGeschwisterObjekt { get; }
        public static Geschwister HalbGeschwisterObjekt { get; }
        /// <summary>
        /// These two flags tell the shared instances apart; the type alone cannot.
        /// </summary>
        public bool IstStiefGeschwister { get; }
        public bool IstHalbGeschwister { get; }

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
