/*
 * Forms the base of every validation rule over objects of type T. It keeps the rule's name,
 * severity, enabled flag and resource texts, and Validate links the subclass's check to a status
 * facility. A subclass supplies IsValid, the CurrentValue recorded with a finding, and the limit
 * and counter-object members that describe its settings.
 */
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.rules.interfaces;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules
{
    public abstract class Rule<T> : IRule<T>, IRuleData
    {
        /// <summary>
        /// Because the field is static in a generic class, the factory runs once per type argument,
        /// and all rules over that type share the result.
        /// </summary>
        protected static readonly IResourceManager ResourceManager = ResourceManagerSupport.CreateResourceManager(Properties.Resources.ResourceManager, true);

        private string _validationDescr;
        private string _violationDescr;
        private bool _enabled;
        private string _memberToCheckName;
        private Severity _severity;

        /// <summary>
        /// A new rule is enabled. Its texts are the resources keyed by the rule name (a Rules
        /// constant) followed by "_Validation" and "_Violation"; a missing text gives the key.
        /// </summary>
        protected Rule(string name, Severity severity)
        {
            Name = name;
            Severity = severity;
            Enabled = true;
            ValidationDescr = ResourceManager.GetString(name + "_Validation");
            ViolationDescr = ResourceManager.GetString(name + "_Violation");
        }

        /// <summary>
        /// True means the object passes; Validate records a finding only when this returns false.
        /// </summary>
        protected abstract bool IsValid(T objectToValidate);

        /// <summary>
        /// Gives the value stored with a finding; Validate reads it only after IsValid has failed.
        /// </summary>
        protected abstract object CurrentValue(T objectToValidate);

        public abstract bool HasIntLimit { get; }

        public abstract void SetIntLimit(int i);

        public abstract int? GetIntLimit();

        public abstract bool HasCounterObject { get; }

        public abstract T CounterObject(T thisObject);

        public string ValidationDescr
        {
            get
            {
                return _validationDescr;
            }

            private set
            {
                _validationDescr = value;
            }
        }

        public string ViolationDescr
        {
            get
            {
                return _violationDescr;
            }

            private set
            {
                _violationDescr = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }

            set
            {
                _enabled = value;
            }
        }

        /// <summary>
        /// The resource texts were looked up from the name in the constructor, so renaming a rule
        /// later does not change them.
        /// </summary>
        public string Name { get; set; }

        public Severity Severity
        {
            get
            {
                return _severity;
            }
            set
            {
                _severity = value;
            }
        }

        /// <summary>
        /// Adds the finding of an enabled rule that the object fails, and removes an earlier
        /// finding of this rule for the object otherwise.
        /// </summary>
        public void Validate(IBusinessobjectStatusFacility<T> bosf, T objectToValidate)
        {
            if (Enabled && !IsValid(objectToValidate))
            {
                bosf.AddState(objectToValidate, this, CurrentValue(objectToValidate));
            }
            else
            {
                // Removal matches the object, the severity and the violation text rather than the
                // rule name. This also runs for a disabled rule, so switching a rule off clears
                // its finding at the next validation.
                bosf.RemoveState(objectToValidate, Severity, ViolationDescr);
            }
        }
    }
}
