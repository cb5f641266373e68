/*
 * Checks the serialisation view of events and locations, and the lookup of resource texts. A Death
 * lists its attributes in a fixed order, starting with the event type and the technical date, and
 * PhotoPathes carries a version. Location.Nodes yields one string value per address field, with an
 * empty string for a field left unset. The assembly attribute switches off parallel runs for the
 * whole test assembly, because tests change shared static state.
 */
using System.Linq;
using com.mivenia.family.businessobjects.location;
using com.mivenia.family.businessobjects.person.ereignis;
using com.mivenia.framework.common.serializing;
using com.mivenia.framework.common.services;
using Xunit;

// Tests switch the shared Person.PersonRulesEngine on and off: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class BuildTests
	{
		[Fact]
		public void EventsAndLocationsListTheirAttributesAndNodes()
		{
			var death = new Death();
			death.EventTime = new EventTime(null, "1900");
			var attributes = death.Attributes.ToList();
			// TechnicalDate holds the text the EventTime was built from, here the year alone.
			Assert.Equal(new[] { "EventType", "TechnicalDate", "PhotoPathes", "PhotoDescriptions", "LocationId", "Deprecated", "TodesUrsache" }, attributes.Select(a => a.Name));
			Assert.Equal("Death", attributes[0].Value);
			Assert.Equal("1900", attributes[1].Value);
			// CompareTo returning 0 means PhotoPathes carries exactly version 2.7.
			Assert.Equal(0, new ObjectVersion(2, 7).CompareTo(attributes[2].Version));

			var location = new Location { StreetHnr = "Hauptstr. 1", PostCode = "12345", City = "Berlin", Country = "Deutschland" };
			var values = location.Nodes.OfType<AttributeValue<string>>().ToList();
			Assert.Equal(new[] { "StreetHnr", "PostCode", "City", "State", "Country" }, values.Select(v => v.Name));
			// State was never set, yet it comes back as an empty string, not as null or a missing
			// node.
			Assert.Equal(new[] { "Hauptstr. 1", "12345", "Berlin", "", "Deutschland" }, values.Select(v => v.Value));
		}

		[Fact]
		public void ResourceKeysAreFoundThroughTheResourceManager()
		{
			// With keyIfMissing set, a missing key would come back as itself, so getting the
			// German text proves the key was really found. The call also makes these resources
			// known to ResourceService.Instance.
			var resources = ResourceManagerSupport.CreateResourceManager(Properties.Resources.ResourceManager, true);
			Assert.Equal("verwitwet", resources.GetString("Widowed"));
		}
	}
}
