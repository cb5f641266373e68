/*
 * Defines the single uncle or aunt role, a blood relation of degree 3 registered under "OnkelBase"
 * when its static instance is created.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.eltern.onkelbase
{
    public class OnkelBase : RoleOfRelationship
    {
        public const string RoleId = "OnkelBase";

        private static readonly OnkelBase Onkel = new OnkelBase();

        private OnkelBase()
        {
            Key = RoleId;
            Degree = 3;
            Consanguine = true;
            Register();
        }

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

        public static OnkelBase Objekt => Onkel;

        /// <summary>
        /// No neutral term is passed, so for a gender that is neither male nor female ByGender
        /// joins both forms. This gives "des Onkels/der Tante", and "Onkel/Tante" in Nominativ.
        /// </summary>
        public override string Genitiv(Gender gender)
        {
            return ByGender(gender, "des Onkels", "der Tante");
        }

        public override string Nominativ(Gender gender)
        {
            return ByGender(gender, "Onkel", "Tante");
        }
    }
}
