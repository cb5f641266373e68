using com.mivenia.family.businessobjects.person.enums;

namespace com.mivenia.family.businessobjects.person.verwandschaft.partner
{
    /// <summary>
    /// Partner role in two variants, the current partner and the ex-partner.
    /// </summary>
    public class PartnerBase : RoleOfRelationship
    {
        public const string RoleId = "PartnerBase";

        private static readonly PartnerBase Partner = new PartnerBase();
        private static readonly PartnerBase ExPartner = new PartnerBase();

        public override string Key { get; }

        public override int Degree { get; }

        public override bool Consanguine { get; }

        public override bool Step { get; }

        public override bool Half { get; }

        public override bool Ex { get; }

        /// <summary>
        /// Callers pick the variant here; IstExPartner tells the two shared instances apart.
        /// </summary>
        public static PartnerBase PartnerObjekt { get; }
        public static PartnerBase ExPartnerObjekt { get; }

        public bool IstExPartner { get; }

        public override string Genitiv(Gender gender)
        {
            throw new System.NotImplementedException();
        }

        public override string Nominativ(Gender gender)
        {
            throw new System.NotImplementedException();
        }
    }
}
