/*
 * Defines the three sibling roles, full, step and half, each a single instance registered under
 * its own key when the class's static fields are initialized. All three have degree 2. Only the
 * step sibling is not by blood, so a half-sibling counts as a blood relative.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.geschwister
{
    public class Geschwister : RoleOfRelationship
    {
        public const string RoleId = "Geschwister";

        private static readonly Geschwister LeiblicheGeschwister = new Geschwister(false, false);
        private static readonly Geschwister StiefGeschwister = new Geschwister(true, false);
        private static readonly Geschwister HalbGeschwister = new Geschwister(false, true);

        /// <summary>
        /// Step is checked before half, both for the key and for the term prefix. The three
        /// instances therefore get "SIBL", "SIBL-STEP" and "SIBL-HALF". Register comes last because
        /// it reads these values.
        /// </summary>
        private Geschwister(bool stief, bool halb)
        {
            IstStiefGeschwister = Step = stief;
            IstHalbGeschwister = Half = halb;
            Consanguine = !stief;
            Key = RoleKeySibling + (stief ? "-STEP" : halb ? "-HALF" : "");
            Degree = 2;
            Register();
        }

        public static Geschwister GeschwisterObjekt => LeiblicheGeschwister;
        public static Geschwister StiefGeschwisterObjekt => StiefGeschwister;
        public static Geschwister HalbGeschwisterObjekt => HalbGeschwister;
        public bool IstStiefGeschwister { get; }
        public bool IstHalbGeschwister { get; }

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

        public override string Genitiv(Gender gender)
        {
            // A non-empty prefix is joined straight to the lower-case stem: "Halb" gives "des
            // Halbbruders", "der Halbschwester" and "des Halbgeschwisters". An empty prefix
            // selects the plain terms instead.
            var prefix = IstStiefGeschwister ? "Stief" : IstHalbGeschwister ? "Halb" : "";
            return prefix.Length == 0 ? ByGender(gender, "des Bruders", "der Schwester", "des Geschwisters") : ByGender(gender, "des " + prefix + "bruders", "der " + prefix + "schwester", "des " + prefix + "geschwisters");
        }

        public override string Nominativ(Gender gender)
        {
            var prefix = IstStiefGeschwister ? "Stief" : IstHalbGeschwister ? "Halb" : "";
            return prefix.Length == 0 ? ByGender(gender, "Bruder", "Schwester", "Geschwister") : ByGender(gender, prefix + "bruder", prefix + "schwester", prefix + "geschwister");
        }
    }
}
