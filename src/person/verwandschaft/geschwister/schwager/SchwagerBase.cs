/*
 * Defines the single brother-in-law or sister-in-law role, of degree 2 and registered under
 * "SchwagerBase". Consanguine is never set, so it stays false and the role is not by blood.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.geschwister.schwager
{
    public class SchwagerBase : RoleOfRelationship
    {
        public const string RoleId = "SchwagerBase";

        private static readonly SchwagerBase Schwager = new SchwagerBase();

        private SchwagerBase()
        {
            Key = RoleId;
            Degree = 2;
            Register();
        }

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

        public static SchwagerBase Objekt => Schwager;

        /// <summary>
        /// Without a neutral term, a gender that is neither male nor female yields "des
        /// Schwagers/der Schwägerin", and "Schwager/Schwägerin" in Nominativ.
        /// </summary>
        public override string Genitiv(Gender gender)
        {
            return ByGender(gender, "des Schwagers", "der Schwägerin");
        }

        public override string Nominativ(Gender gender)
        {
            return ByGender(gender, "Schwager", "Schwägerin");
        }
    }
}
