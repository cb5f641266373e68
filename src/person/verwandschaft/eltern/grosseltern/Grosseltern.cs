/*
 * Defines the single grandparent role, a blood relation of degree 2 registered under the key
 * "Grosseltern" when its static instance is created. It has no step, half or ex variant, so those
 * flags keep their default false.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.eltern.grosseltern
{
    public class Grosseltern : RoleOfRelationship
    {
        public const string RoleId = "Grosseltern";

        private static readonly Grosseltern Grosselternteil = new Grosseltern();

        /// <summary>
        /// Register comes after Key, Degree and Consanguine are set, because it copies the flags
        /// and files the role under Key.
        /// </summary>
        private Grosseltern()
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

        public static Grosseltern Objekt => Grosselternteil;

        public override string Genitiv(Gender gender)
        {
            return ByGender(gender, "des Großvaters", "der Großmutter", "des Großelternteils");
        }

        public override string Nominativ(Gender gender)
        {
            return ByGender(gender, "Großvater", "Großmutter", "Großelternteil");
        }
    }
}
