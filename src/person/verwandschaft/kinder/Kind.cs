/*
 * Defines the two child roles, child by birth and stepchild, each created once and registered when
 * the class's static fields are initialized. Both have degree 1, and only the child by birth
 * counts as a blood relation.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.kinder
{
    public class Kind : RoleOfRelationship
    {
        public const string RoleId = "Kind";

        private static readonly Kind LeiblichesKind = new Kind(false);
        private static readonly Kind StiefKind = new Kind(true);

        /// <summary>
        /// The key becomes "CHLD" or "CHLD-STEP". Register must follow the assignments because it
        /// copies the flags and files the role under Key.
        /// </summary>
        private Kind(bool stief)
        {
            IstStiefKind = Step = stief;
            Consanguine = !stief;
            Key = stief ? RoleKeyChild + "-STEP" : RoleKeyChild;
            Degree = 1;
            Register();
        }

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

        public static Kind Objekt => LeiblichesKind;
        public static Kind StiefKindObjekt => StiefKind;
        public bool IstStiefKind { get; }

        public override string Genitiv(Gender gender)
        {
            // A gender that is neither male nor female gives "des Kindes" or "des Stiefkindes"
            // rather than both forms.
            return IstStiefKind ? ByGender(gender, "des Stiefsohnes", "der Stieftochter", "des Stiefkindes") : ByGender(gender, "des Sohnes", "der Tochter", "des Kindes");
        }

        public override string Nominativ(Gender gender)
        {
            return IstStiefKind ? ByGender(gender, "Stiefsohn", "Stieftochter", "Stiefkind") : ByGender(gender, "Sohn", "Tochter", "Kind");
        }
    }
}
