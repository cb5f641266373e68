using System;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.rules
{
    /// <summary>
    /// The mirror rule: the value must stay below _largeLimit, and equal to it only when
    /// EqualsAllowed is set.
    /// </summary>
    public abstract class LesserThanRule<T> : Rule<T>
    {
        private int _largeLimit;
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
