using com.mivenia.family.businessobjects.person.routing;
using System.Collections.Generic;

namespace com.mivenia.family.businessobjects.person.interfaces
{
    /// <summary>
    /// Person as a node in the graph used to find relation paths.
    /// </summary>
    public interface IPersonRouting
    {
        string DisplayingName { get; }

        bool IsMale { get; }

        /// <summary>
        /// Each neighbour is paired with the attributes of that relation.
        /// </summary>
        IDictionary<IPersonRouting, RelationAttributes> Parents { get; }

        IDictionary<IPersonRouting, RelationAttributes> Children { get; }

        /// <summary>
        /// Rückgabe der Liste der Geschwister einer Person  
        /// </summary>
        IDictionary<IPersonRouting, RelationAttributes> Siblings { get; }

        /// <summary>
        /// Rückgabe der Liste der Partner der Person  
        /// </summary>
        IDictionary<IPersonRouting, RelationAttributes> Partners { get; }

        /// <summary>
        /// Rückgabe der Liste der Freunde der Person  
        /// </summary>
        IEnumerable<IPersonRouting> Friends { get; }
    }
}
