/*
 * Reports an error for each Marriage event the person entered below
 * MarriageMinimumAgeAssertion.MINIMUM_AGE; it runs only for persons whose Birth event time has a
 * value.
 */
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.person.ereignis.assertions;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;
using System.Linq;

namespace com.mivenia.family.businessobjects.assertions.person
{
    public class MarriageTooYoung : Assertion<IPerson>
    {
        private IPersonEvent marriage;
        /// <summary>
        /// Reassigned for every marriage event in Assert.
        /// </summary>
        private int? ageAtMarriage;

        public MarriageTooYoung()
            : base(Assertions.MarriageTooYoung, ResourceManager.GetString("MarriageTooYoungDescription"), "Person", Severity.Error)
        {
        }

        public override void Assert(IPerson objectToAssert)
        {
            objectToAssert.PersonEvents.OfType<Marriage>().ForEachDo(marriageEvent =>
            {
                // ProducedPerson receives the event time, and AgeAtEvent on its result gives a
                // nullable age; a null age produces no message.
                ageAtMarriage = ProducedPerson(objectToAssert, marriageEvent.EventTime).AgeAtEvent(marriageEvent.EventTime);

                // The comparison is strict, so an age equal to the minimum passes, while one a
                // year below it is reported with the event attached.
                if (ageAtMarriage.HasValue && ageAtMarriage < MarriageMinimumAgeAssertion.MINIMUM_AGE)
                {
                    AddMessage(objectToAssert, objectToAssert.Name + ": age at Marriage: " + ageAtMarriage,
                            Severity.Error, marriageEvent);
                }
            });
        }

        protected override bool HasToAssert(IPerson objectToAssert)
        {
            return objectToAssert.Birth.EventTime.NotNull(time => time.HasValue);
        }

        protected override string MessageFormat(string violationDescr, IPerson objectToAssert)
        {
            // The minimum is appended after " < ", for example Name: age at Marriage: 15 <
            // followed by the constant.
            return violationDescr + " < " + MarriageMinimumAgeAssertion.MINIMUM_AGE;
        }
    }
}
