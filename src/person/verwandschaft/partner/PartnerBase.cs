/*
 * Defines the partner and ex-partner roles, each one instance registered under "PART" or "PART-EX"
 * when the class's static fields are initialized. The constructor sets only the Ex flag and the
 * key, so neither role is by blood and both keep degree 0.
 */
using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.partner
{
    public class PartnerBase : RoleOfRelationship
    {
        public const string RoleId = "PartnerBase";

        private static readonly PartnerBase Partner = new PartnerBase(false);
        private static readonly PartnerBase ExPartner = new PartnerBase(true);

        /// <summary>
        /// Register comes last because it takes Ex into the role attributes, so an ex-partner's
        /// attributes carry the flag.
        /// </summary>
        private PartnerBase(bool ex)
        {
            IstExPartner = Ex = ex;
            Key = ex ? RoleKeyPartner + "-EX" : RoleKeyPartner;
            Register();
        }

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

        public static PartnerBase PartnerObjekt => Partner;
        public static PartnerBase ExPartnerObjekt => ExPartner;

        public bool IstExPartner { get; }

        public override string Genitiv(Gender gender)
        {
            // A gender that is neither male nor female gives "des Partners" or "des Expartners".
            return IstExPartner ? ByGender(gender, "des Exmannes", "der Exfrau", "des Expartners") : ByGender(gender, "des Ehemannes", "der Ehefrau", "des Partners");
        }

        public override string Nominativ(Gender gender)
        {
            return IstExPartner ? ByGender(gender, "Exmann", "Exfrau", "Expartner") : ByGender(gender, "Ehemann", "Ehefrau", "Partner");
        }
    }
}
