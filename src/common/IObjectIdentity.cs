/*
 * Exposes a sequence of property names under the name ChangingProperties.
 */
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.common
{
    public interface IObjectIdentity
    {
        IEnumerable<string> ChangingProperties { get; }
    }
}
