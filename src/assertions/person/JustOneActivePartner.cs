/*
 * Reports an error for every partnership whose partner has more than one active partner; the count
 * is read from the partner, not from the person.
 */
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    public class JustOneActivePartner : Assertion<IPerson>
    {
        /// <summary>
        /// Overwritten for each partnership, so it only ever holds the latest partner's count.
        /// </summary>
        private int activePartnerCount;

        public JustOneActivePartner()
            : base(Assertions.JustOneActivePartner, ResourceManager.GetString("JustOneActivePartnerDescription"), "Person", Severity.Error)
        {
        }

        public override void Assert(IPerson objectToAssert)
        {
            objectToAssert.Partnerships.ForEachDo(p =>
            {
                // A partnership without a Partner counts as 0. A partner reporting 2 active
                // partners gives the message Name: display, #partners: 2.
                activePartnerCount = p.Partner != null ? p.Partner.NumberOfActivePartners : 0;

                if (activePartnerCount > 1)
                {
                    AddMessage(objectToAssert, objectToAssert.Name + ": " + p.PartnerDisplaying + ", #partners: " + activePartnerCount,
                            Severity.Error);
                }
            });
        }

        protected override bool HasToAssert(IPerson objectToAssert)
        {
            return objectToAssert.IsNotNull;
        }

        protected override string MessageFormat(string violationDescr, IPerson objectToAssert)
        {
            return violationDescr;
        }
    }
}
