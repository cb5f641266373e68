/*
 * Warns when a living person's age looks implausible. The Age property and the completed years
 * since the birth event are compared with each other, and each is held to the range 0 to 114.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.validation;
using System;

namespace com.mivenia.family.businessobjects.assertions.person
{
    public class MaximumReasonableAge : Assertion<IPerson>
    {
        /// <summary>
        /// Both fields are reassigned at the start of every Assert call, so nothing carries over
        /// from one person to the next.
        /// </summary>
        private int? age;
        private int? ageFromBirth;

        public MaximumReasonableAge()
            : base(Assertions.MaxReasonableAge, ResourceManager.GetString("MaxReasonableAgeDescription"), "Person", Severity.Warning)
        {
        }

        public override void Assert(IPerson objectToAssert)
        {
            age = objectToAssert.Age;
            // Completed years from the birth to today, counted as Person.Age counts them.
            ageFromBirth = objectToAssert.Birth.EventTime.NotNull(birth => birth.YearsSince());

            // There are four cases: both ages known, only Age known, only the birth-derived years
            // known, or neither known, which reports nothing.
            if (age != null)
            {
                if (ageFromBirth != null)
                {
                    // A mismatch is reported on its own and the range check is then skipped; Age
                    // 80 with 81 years from birth yields only this warning.
                    if (age != ageFromBirth)
                    {
                        AddMessage(objectToAssert, objectToAssert.Name + ": age #age <> #birth: " +
                                                   objectToAssert.Name, Severity.Warning);
                    }

                    else if (!(0 <= age && age < 115))
                    {
                        // Reached only when both ages agree; 114 passes, while 115 or any negative
                        // value is reported.
                        AddMessage(objectToAssert, objectToAssert.Name + ": maximum reasonable age:: " + age + " years",
                                Severity.Warning);
                    }
                }
                else
                {
                    if (!(0 <= age && age < 115))
                    {
                        AddMessage(objectToAssert, objectToAssert.Name + ": maximum reasonable age:: " + age + " years",
                               Severity.Warning);
                    }
                }
            }
            else
            {
                // Without Age, the birth-derived years alone are held to the same range.
                if (ageFromBirth != null)
                {
                    if (!(0 <= ageFromBirth && ageFromBirth < 115))
                    {
                        AddMessage(objectToAssert, objectToAssert.Name + ": age > 114 - maximum reasonable age:: " + ageFromBirth + " years",
                                Severity.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// The ages are counted to today, so only the living take part.
        /// </summary>
        protected override bool HasToAssert(IPerson objectToAssert)
        {
            return objectToAssert.IsNotNull && !objectToAssert.IstVerstorben;
        }

        protected override string MessageFormat(string violationDescr, IPerson objectToAssert)
        {
            return violationDescr;
        }
    }
}
