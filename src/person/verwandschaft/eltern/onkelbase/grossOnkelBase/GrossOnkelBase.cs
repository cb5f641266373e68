/*
 * Defines the single great-uncle or great-aunt role, a blood relation of degree 4 registered under
 * "GrossOnkelBase" when its static instance is created.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.eltern.onkelbase.grossOnkelBase
{
    public class GrossOnkelBase : RoleOfRelationship
    {
        public const string RoleId = "GrossOnkelBase";

        private static readonly GrossOnkelBase GrossOnkel = new GrossOnkelBase();

        private GrossOnkelBase()
        {
            Key = RoleId;
            Degree = 4;
            Consanguine = true;
            Register();
        }

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

        public static GrossOnkelBase Objekt => GrossOnkel;

        /// <summary>
        /// Without a neutral term, a gender that is neither male nor female gives both forms joined
        /// by a slash, such as "des Großonkels/der Großtante".
        /// </summary>
        public override string Genitiv(Gender gender)
        {
            return ByGender(gender, "des Großonkels", "der Großtante");
        }

        public override string Nominativ(Gender gender)
        {
            return ByGender(gender, "Großonkel", "Großtante");
        }
    }
}
