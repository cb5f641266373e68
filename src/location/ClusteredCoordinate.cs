/*
 * Holds a pair of cluster X and Y values that cannot change once constructed.
 */
namespace com.mivenia.family.businessobjects.location
{
    public class ClusteredCoordinate
    {
        private readonly int clusterX;
        private readonly int clusterY;
    }
}
