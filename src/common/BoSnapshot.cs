using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.common
{
    /// <summary>
    /// Holds property values with their types, for later restore.
    /// </summary>
    public class BoSnapshot
    {
        private readonly IDictionary<string, object> values;
        private readonly IDictionary<string, System.Type> types;
    }
}
