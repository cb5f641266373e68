/*
 * Runs the same check as for marriages, but over Partnership events and
 * PartnershipMinimumAgeAssertion.MINIMUM_AGE. Each partnership entered too young is an error, and
 * persons without a dated Birth event time are not checked.
 */
using System.Linq;
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.ereignis.assertions;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    public class PartnershipTooYoung : Assertion<IPerson>
    {
        private IPersonEvent partnership;
        /// <summary>
        /// Holds the age at the partnership event being checked and is overwritten for each event.
        /// </summary>
        private int? ageAtPartnership;

        public PartnershipTooYoung()
            : base(Assertions.PartnershipTooYoung, ResourceManager.GetString("PartnershipTooYoungDescription"), "Person", Severity.Error)
        {
        }

        public override void Assert(IPerson objectToAssert)
        {
            objectToAssert.PersonEvents.OfType<Partnership>().ForEachDo(partnershipEvent =>
            {
                // A null age from AgeAtEvent is not reported, because the HasValue test below
                // fails.
                ageAtPartnership = ProducedPerson(objectToAssert, partnershipEvent.EventTime).AgeAtEvent(partnershipEvent.EventTime);

                // The comparison is strictly less than the minimum, and the partnership event
                // itself is passed to AddMessage with the finding.
                if (ageAtPartnership.HasValue && ageAtPartnership < PartnershipMinimumAgeAssertion.MINIMUM_AGE)
                {
                    AddMessage(objectToAssert, objectToAssert.Name + ": age at Partnership: " + ageAtPartnership,
                            Severity.Error, partnershipEvent);
                }
            });
        }

        protected override bool HasToAssert(IPerson objectToAssert)
        {
            return objectToAssert.Birth.EventTime.NotNull(time => time.HasValue);
        }

        protected override string MessageFormat(string violationDescr, IPerson objectToAssert)
        {
            // Adds " < " and PartnershipMinimumAgeAssertion.MINIMUM_AGE to the message built in
            // Assert.
            return violationDescr + " < " + PartnershipMinimumAgeAssertion.MINIMUM_AGE;
        }
    }
}
