/*
 * Defines the single great-nephew or great-niece role, a blood relation of degree 4 registered
 * under "GrossNeffeBase" when its static instance is created.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.geschwister.neffeBase.grossNeffeBase
{
    public class GrossNeffeBase : RoleOfRelationship
    {
        public const string RoleId = "GrossNeffeBase";

        private static readonly GrossNeffeBase GrossNeffe = new GrossNeffeBase();

        private GrossNeffeBase()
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

        public static GrossNeffeBase Objekt => GrossNeffe;

        /// <summary>
        /// Without a neutral term, a gender that is neither male nor female yields both forms
        /// joined by a slash, for example "des Großneffen/der Großnichte" and
        /// "Großneffe/Großnichte".
        /// </summary>
        public override string Genitiv(Gender gender)
        {
            return ByGender(gender, "des Großneffen", "der Großnichte");
        }

        public override string Nominativ(Gender gender)
        {
            return ByGender(gender, "Großneffe", "Großnichte");
        }
    }
}
