/*
 * Describes a place: a name and a custom name, a center coordinate and a range, and editable
 * street with house number, post code, city, state and country. Components can be added, and
 * geocoded data can be copied in from a Location.
 */
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.family.businessobjects.common;
using com.mivenia.framework.common;

namespace com.mivenia.family.businessobjects.location
{
    public interface ILocation : IImageProvider, IShortDisplay
    {
        string Name { get; }

        string CustomName { get; set; }

        GeoCoordinate CenterCoordinate { get; }
        GeoRange Range { get; }

        string StreetHnr { get; set; }
        string PostCode { get; set; }
        string City { get; set; }
        string State { get; set; }
        string Country { get; set; }

        string Short { get; }

        void AddComponent(LocationComponent locationComponent);

        void CopyGeocoded(Location geoCoded);
    }
}
