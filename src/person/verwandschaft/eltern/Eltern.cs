/*
 * Defines the two parent roles, birth parent and step-parent, each created once and registered
 * under its key when the class's static fields are initialized. Both have degree 1, and only the
 * birth parent counts as a blood relation.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.eltern
{
    public class Eltern : RoleOfRelationship
    {
        public const string RoleId = "Eltern";

        private static readonly Eltern LeiblicheEltern = new Eltern(false);
        private static readonly Eltern StiefEltern = new Eltern(true);

        /// <summary>
        /// Register must stay last because it reads Key and the Step, Half and Ex flags. The key
        /// becomes "PRNT" or "PRNT-STEP".
        /// </summary>
        private Eltern(bool stief)
        {
            IstStiefEltern = Step = stief;
            Consanguine = !stief;
            Key = stief ? RoleKeyParent + "-STEP" : RoleKeyParent;
            Degree = 1;
            Register();
        }

        public static Eltern Objekt => LeiblicheEltern;
        public static Eltern StiefElternObjekt => StiefEltern;
        public bool IstStiefEltern { get; }

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

        public override string Genitiv(Gender gender)
        {
            // A gender that is neither male nor female selects the third term, for example "des
            // Stiefelternteils" rather than both forms.
            return IstStiefEltern ? ByGender(gender, "des Stiefvaters", "der Stiefmutter", "des Stiefelternteils") : ByGender(gender, "des Vaters", "der Mutter", "des Elternteils");
        }

        public override string Nominativ(Gender gender)
        {
            return IstStiefEltern ? ByGender(gender, "Stiefvater", "Stiefmutter", "Stiefelternteil") : ByGender(gender, "Vater", "Mutter", "Elternteil");
        }
    }
}
