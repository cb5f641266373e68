/*
 * Defines the single nephew or niece role, a blood relation of degree 3 registered under
 * "NeffeBase" when its static instance is created.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.geschwister.neffeBase
{
    public class NeffeBase : RoleOfRelationship
    {
        public const string RoleId = "NeffeBase";

        private static readonly NeffeBase Neffe = new NeffeBase();

        private NeffeBase()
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

        public static NeffeBase Objekt => Neffe;

        /// <summary>
        /// Without a neutral term, a gender that is neither male nor female yields both forms
        /// joined by a slash. That is "des Neffen/der Nichte" here and "Neffe/Nichte" in Nominativ.
        /// </summary>
        public override string Genitiv(Gender gender)
        {
            return ByGender(gender, "des Neffen", "der Nichte");
        }

        public override string Nominativ(Gender gender)
        {
            return ByGender(gender, "Neffe", "Nichte");
        }
    }
}
