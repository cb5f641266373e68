/*
 * Provides a base for rules that read one integer from the checked object and require it to lie
 * below a limit, optionally allowing it to equal the limit.
 */
using System;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules
{
    public abstract class LesserThanRule<T> : Rule<T>
    {
        private int _largeLimit;
        private readonly Func<T, int> _objectProperty;
        /// <summary>
        /// Starts false, so a value equal to the limit fails until EqualsAllowed is set.
        /// </summary>
        private bool _equalsAllowed;

        /// <summary>
        /// The rule compares objectProperty(obj) with the limit; a subclass passes its Rules name.
        /// </summary>
        protected LesserThanRule(string name, Severity severity, int limit, Func<T, int> objectProperty) : base(name, severity)
        {
            _largeLimit = limit;
            _objectProperty = objectProperty;
        }

        public bool EqualsAllowed
        {
            get
            {
                return _equalsAllowed;
            }
            set
            {
                _equalsAllowed = value;
            }
        }

        public override bool HasIntLimit => true;

        /// <summary>
        /// Replaces the limit given to the constructor; later validations use the new value.
        /// </summary>
        public override void SetIntLimit(int i)
        {
            _largeLimit = i;
        }

        public override int? GetIntLimit()
        {
            return _largeLimit;
        }

        protected override bool IsValid(T objectToValidate)
        {
            var value = _objectProperty(objectToValidate);
            // With limit 110, the value 109 passes, 111 fails, and 110 passes only when
            // EqualsAllowed is true.
            return value < _largeLimit || (_equalsAllowed && value == _largeLimit);
        }

        protected override object CurrentValue(T objectToValidate)
        {
            // The property is read again here, so the recorded value is the one current when the
            // finding is made.
            return _objectProperty(objectToValidate);
        }
    }
}
