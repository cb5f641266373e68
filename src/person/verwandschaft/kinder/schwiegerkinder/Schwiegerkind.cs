/*
 * Defines the single child-in-law role, of degree 1 and registered under "Schwiegerkind".
 * Consanguine is never set, so the role stays not by blood, and its step, half and ex flags stay
 * false.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.kinder.schwiegerkinder
{
    public class Schwiegerkind : RoleOfRelationship
    {
        public const string RoleId = "Schwiegerkind";

        private static readonly Schwiegerkind Kind = new Schwiegerkind();

        private Schwiegerkind()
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

        public static Schwiegerkind Objekt => Kind;

        /// <summary>
        /// A gender that is neither male nor female gives the third term, "des Schwiegerkindes",
        /// rather than both forms joined.
        /// </summary>
        public override string Genitiv(Gender gender)
        {
            return ByGender(gender, "des Schwiegersohnes", "der Schwiegertochter", "des Schwiegerkindes");
        }

        public override string Nominativ(Gender gender)
        {
            return ByGender(gender, "Schwiegersohn", "Schwiegertochter", "Schwiegerkind");
        }
    }
}
