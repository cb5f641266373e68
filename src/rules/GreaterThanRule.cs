using System;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules
{
    /// <summary>
    /// A rule that requires a value taken from the object to exceed _smallLimit. With EqualsAllowed
    /// set, the limit value itself also passes, for example 5 against a limit of 5.
    /// </summary>
    public abstract class GreaterThanRule<T> : Rule<T>
    {
        private int _smallLimit;
        private readonly Func<T, int> _objectProperty;

        private bool _equalsAllowed;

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
    }
}
