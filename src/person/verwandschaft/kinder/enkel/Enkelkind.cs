/*
 * Defines the single grandchild role, a blood relation of degree 2 registered under "Enkelkind"
 * when its static instance is created. It has no step or half variant.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.kinder.enkel
{
    public class Enkelkind : RoleOfRelationship
    {
        public const string RoleId = "Enkelkind";

        private static readonly Enkelkind Kind = new Enkelkind();

        private Enkelkind()
        {
            Key = RoleId;
            Degree = 2;
            Consanguine = true;
            Register();
        }

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

        public static Enkelkind Objekt => Kind;

        /// <summary>
        /// A third term is passed, so a gender that is neither male nor female gives "des
        /// Enkelkindes" and "Enkelkind" instead of both forms.
        /// </summary>
        public override string Genitiv(Gender gender)
        {
            return ByGender(gender, "des Enkels", "der Enkelin", "des Enkelkindes");
        }

        public override string Nominativ(Gender gender)
        {
            return ByGender(gender, "Enkel", "Enkelin", "Enkelkind");
        }
    }
}
