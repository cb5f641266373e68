/*
 * Describes an item shown on a map: id, title, date and life lines, an icon, its coordinate as a
 * value and as strings, a range, addresses, located images with lookup by id, extra linkable
 * content and the persons affected. It can also update its location and report whether it can be
 * gone to.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.image;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.location
{
    public interface IMapItem
    {
        string Id { get; }
        string Title { get; }
        IEnumerable<LinkableContent> ExtraContent { get; }
        string DateLine { get; }
        string Variable { get; }
        string Icon { get; }
        GeoCoordinate Coordinate { get; }
        string LongitudeAsString { get; }
        string LatitudeAsString { get; }
        GeoRange Range { get; }
        IEnumerable<Location> Addresses { get; }
        IEnumerable<LocatedImage> LocatedImages { get; }
        LocatedImage LocatedImage(string id);
        string LifeLine { get; }

        void UpdateLocation(Location location);

        bool CanGotoItem();
        void GotoItem();

        IEnumerable<IPerson> PersonsAffected { get; }
    }
}
