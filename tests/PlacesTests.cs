/*
 * Exercises the location types: distances and degree splitting of geographic coordinates,
 * inclusive ranges and their map zoom, percentage frames inside pictures, and locations built from
 * named components. Each test builds its values directly, so the asserted numbers and strings are
 * the contract the location code must keep.
 */
using System;
using System.Drawing;
using System.Linq;
using com.mivenia.family.businessobjects.location;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.family.businessobjects.tools;
using Xunit;

namespace Tests
{
	public class PlacesTests
	{
		[Fact]
		public void DistanceBetweenCitiesAndPictureFrameInPixels()
		{
			var berlin = new GeoCoordinate(52.5200, 13.4050);
			var hamburg = new GeoCoordinate(53.5511, 9.9937);
			// Berlin to Hamburg is roughly 255 km; the 252–258 km window leaves room for rounding
			// in the distance formula.
			Assert.InRange(berlin.DistanceInMeter(hamburg) / 1000.0, 252.0, 258.0);

			var frame = new RelativeFrame(new RelativePoint(10, 20, true), new RelativePoint(90, 80, true));
			// Points are percentages of the picture. 10% of 200 = 20 and 20% of 100 = 20 give the
			// corner. (90−10)% of 200 = 160 and (80−20)% of 100 = 60 give the size.
			Assert.Equal(new Rectangle(20, 20, 160, 60), frame.ToRectangle(new Size(200, 100)));
			var origin = new PictureOrigin { FileName = "bilder/img.jpg", Frame = frame, RotationAngle = 90, Downsized = true };
			// The description keeps the file name without folder and extension, then the frame in
			// percent, the rotation and the downsized flag, separated by semicolons.
			Assert.Equal("img;10%/20%-90%/80%;90;True", origin.Describe);
		}

		[Fact]
		public void SouthernAndWesternHemisphereGiveUnsignedPartsAndFlags()
		{
			var santiago = new GeoCoordinate(-33.8675, -70.5125);
			// Southern and western values come back as positive parts with false flags. 33.8675°
			// gives 33°; 0.8675 × 60 = 52.05′ gives 52′; 0.05 × 60 = 3″. 70.5125° gives 70°, then
			// 30.75′ gives 30′, then 45″.
			santiago.GetDegreeMinuteSecond(out var latD, out var latM, out var latS, out var north,
			                               out var lonD, out var lonM, out var lonS, out var east);
			Assert.False(north);
			Assert.False(east);
			Assert.Equal(new double[] { 33, 52, 3 }, new[] { latD, latM, latS });
			Assert.Equal(new double[] { 70, 30, 45 }, new[] { lonD, lonM, lonS });
			// 10.1 − 10 is not exactly 0.1 in floating point, so the expected 6′ 0″ pins that the
			// split does not come out as 5′ 59.999…″.
			new GeoCoordinate(10.1, 20.2).GetDegreeMinuteSecond(out latD, out latM, out latS, out north, out lonD, out lonM, out lonS, out east);
			Assert.Equal(new double[] { 10, 6, 0, 20, 12, 0 }, new[] { latD, latM, latS, lonD, lonM, lonS });

			santiago.GetDegreeMinute(out latD, out latM, out north, out lonD, out lonM, out east);
			// The degree-minute form keeps the fraction in the minutes instead of splitting off
			// seconds.
			Assert.Equal(52.05, latM, 6);
			Assert.Equal(30.75, lonM, 6);
			// Splitting leaves the coordinate unchanged, and equality compares by value.
			Assert.Equal(new GeoCoordinate(-33.8675, -70.5125), santiago);
			Assert.Equal(0.0, santiago.DistanceInMeter(santiago));
		}

		[Fact]
		public void RangeContainsItsEdgesAndTellsTheDirection()
		{
			var range = new GeoRange(new GeoCoordinate(50, 10), new GeoCoordinate(54, 14));
			// Both corners count as inside, so the bounds are inclusive.
			Assert.True(range.Contains(new GeoCoordinate(50, 10)));
			Assert.True(range.Contains(new GeoCoordinate(54, 14)));
			// The direction checks read as the range lying north of, south of, east of or west of
			// the point. For example, 49.9 lies below the range's lower latitude of 50.
			Assert.True(range.NorthOf(new GeoCoordinate(49.9, 12)));
			Assert.True(range.SouthOf(new GeoCoordinate(54.1, 12)));
			Assert.True(range.EastOf(new GeoCoordinate(52, 9.9)));
			Assert.True(range.WestOf(new GeoCoordinate(52, 14.1)));
			// A point past the eastern edge is outside even though its latitude is within range.
			Assert.False(range.Contains(new GeoCoordinate(52, 14.1)));

			// A 4° by 4° span maps to zoom 6, and a range of a single point to 21.
			Assert.Equal(6, range.GoogleMapsZoom);
			var point = new GeoRange(new GeoCoordinate(50, 10), new GeoCoordinate(50, 10));
			Assert.Equal(21, point.GoogleMapsZoom);
		}

		[Fact]
		public void LocationIsBuiltFromComponentsAndRestoredAfterAnEdit()
		{
			var location = new Location();
			location.AddComponent(new LocationComponent(Granularity.Country, "Deutschland"));
			location.AddComponent(new LocationComponent(Granularity.Locality, "Berlin"));
			// Name lists the components from the finest to the coarsest; Short takes the locality
			// and Country the country component.
			Assert.Equal("Berlin, Deutschland", location.Name);
			Assert.Equal("Berlin", location.Short);
			Assert.Equal("Deutschland", location.Country);

			var other = new Location();
			// The copy gets the same geocoded name and compares as equal; Berlin sorts before
			// Hamburg.
			other.CopyGeocoded(location);
			Assert.Equal("Berlin, Deutschland", other.GeocodedName);
			Assert.Equal(0, other.CompareTo(location));
			var hamburg = new Location();
			hamburg.AddComponent(new LocationComponent(Granularity.Locality, "Hamburg"));
			Assert.True(location.CompareTo(hamburg) < 0);

			location.Note = "Geburtsort";
			var snapshot = location.CreateSnapshot();
			var name = location.Name;
			var components = location.LocationComponents.Count;
			int changes = 0;
			// The handler is subscribed after the snapshot, so only the edits and the restore are
			// counted.
			location.Changed += changed => changes++;
			location.City = "Potsdam";
			location.Note = null;
			location.AddComponent(new LocationComponent(Granularity.Route, "Unter den Linden"));
			// The restore brings back city, name, components and note; the three edits and the
			// restore raise Changed exactly twice in all.
			location.RestoreFromSnapshot(snapshot);
			Assert.Equal("Berlin", location.City);
			Assert.Equal(name, location.Name);
			Assert.Equal(components, location.LocationComponents.Count);
			Assert.Equal("Geburtsort", location.Note);
			Assert.Equal(2, changes);
		}

		[Fact]
		public void PhotosOfAnEventAndALocationAreWritten()
		{
			var photos = new[] { "a.jpg", "b.jpg" };
			var birth = new GeneralEvent(EventType.Birth) { PhotoPathes = photos, PhotoDescriptions = photos };
			var location = new Location { PhotoPathes = photos, PhotoDescriptions = photos };
			foreach (var attributes in new[] { birth.Attributes, location.Attributes })
			{
				// Event and location each store their photo array as one attribute, joined with
				// '|'.
				Assert.Equal("a.jpg|b.jpg", attributes.Single(a => a.Name == "PhotoPathes").Value);
				Assert.Equal("a.jpg|b.jpg", attributes.Single(a => a.Name == "PhotoDescriptions").Value);
			}
		}

		[Fact]
		public void NullLocationDoesNothing()
		{
			var berlin = new Location();
			berlin.AddComponent(new LocationComponent(Granularity.Locality, "Berlin"));
			// NullLocation accepts every call but keeps nothing: components and geocoded copies
			// are ignored and the names stay null.
			ILocation location = new NullLocation();
			location.AddComponent(new LocationComponent(Granularity.Locality, "Berlin"));
			location.CopyGeocoded(berlin);
			Assert.Null(location.Name);
			Assert.Null(location.City);
			Assert.Null(location.ShortDisplay);
			Assert.False(((NullLocation)location).IsNotNull);
		}
	}
}
