/*
 * Defines the single cousin role, a blood relation of degree 4 registered under "CousinBase" when
 * its static instance is created.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.geschwister.cousinBase
{
    public class CousinBase : RoleOfRelationship
    {
        public const string RoleId = "CousinBase";

        private static readonly CousinBase Cousin = new CousinBase();

        private CousinBase()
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

        public static CousinBase Objekt => Cousin;

        /// <summary>
        /// Without a neutral term, a gender that is neither male nor female yields both forms
        /// joined by a slash. That is "des Cousins/der Cousine" here and "Cousin/Cousine" in
        /// Nominativ.
        /// </summary>
        public override string Genitiv(Gender gender)
        {
            return ByGender(gender, "des Cousins", "der Cousine");
        }

        public override string Nominativ(Gender gender)
        {
            return ByGender(gender, "Cousin", "Cousine");
        }
    }
}
