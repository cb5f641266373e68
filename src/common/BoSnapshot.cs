using System.Collections.Generic;
using System.Reflection;

namespace com.mivenia.family.businessobjects.common
{
    /// <summary>
    /// Holds property values with their types, for later restore.
    /// </summary>
    public class BoSnapshot
    {
        private const BindingFlags PropertyFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private readonly IDictionary<string, object> values;
        private readonly IDictionary<string, System.Type> types;

        /// <summary>
        /// Stores every property of the object that can be read and written (setters of any
        /// visibility); read-only properties are not part of the snapshot.
        /// </summary>
        public BoSnapshot(object businessObject)
        {
            values = new Dictionary<string, object>();
            types = new Dictionary<string, System.Type>();
            foreach (var property in businessObject.GetType().GetProperties(PropertyFlags))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    values[property.Name] = property.GetValue(businessObject);
                    types[property.Name] = property.PropertyType;
                }
            }
        }

        /// <summary>
        /// Writes the stored values back into the properties of the same name and type.
        /// </summary>
        public void RestoreTo(object businessObject)
        {
            foreach (var value in values)
            {
                businessObject.GetType().
                    GetProperty(value.Key, PropertyFlags, null, types[value.Key], System.Type.EmptyTypes, null).
                    SetValue(businessObject, value.Value);
            }
        }
    }
}
