/*
 * Tests a GeoCoordinate against an area: whether the area contains it, and four compass-direction
 * comparisons.
 */
namespace com.mivenia.family.businessobjects.location
{
    public interface IGeoRange
    {
        bool Contains(GeoCoordinate coordinate);

        bool SouthOf(GeoCoordinate coordinate);

        bool NorthOf(GeoCoordinate coordinate);

        bool WestOf(GeoCoordinate coordinate);

        bool EastOf(GeoCoordinate coordinate);
    }
}
