/*
 * Defines the single parent-in-law role, of degree 1 and registered under "Schwiegereltern".
 * Consanguine is never set, so the role is not by blood, and its step, half and ex flags stay
 * false.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.partner.schwiegereltern
{
    public class Schwiegereltern : RoleOfRelationship
    {
        public const string RoleId = "Schwiegereltern";

        private static readonly Schwiegereltern Eltern = new Schwiegereltern();

        private Schwiegereltern()
        {
            Key = RoleId;
            Degree = 1;
            Register();
        }

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

        public static Schwiegereltern Objekt => Eltern;

        /// <summary>
        /// A gender that is neither male nor female gives the third term, "des
        /// Schwiegerelternteils", rather than both forms joined.
        /// </summary>
        public override string Genitiv(Gender gender)
        {
            return ByGender(gender, "des Schwiegervaters", "der Schwiegermutter", "des Schwiegerelternteils");
        }

        public override string Nominativ(Gender gender)
        {
            return ByGender(gender, "Schwiegervater", "Schwiegermutter", "Schwiegerelternteil");
        }
    }
}
