// Stand-in for the outside library RS.AllInOne.AufbauText (namespace RS.AllInOne.AufbauText.Localization), not the real code.
using System.Linq;

namespace RS.AllInOne.AufbauText.Localization
{
	/// <summary>
	/// Kind of a relationship between two persons.
	/// </summary>
	public enum TypeOfPartnership
	{
		Partnership
	}

	/// <summary>
	/// A text with placeholders that are filled in from the data of an event.
	/// </summary>
	public class VariableText
	{
		private readonly string text;

		public VariableText(string text)
		{
			this.text = text ?? string.Empty;
		}

		/// <summary>
		/// Fills the text for a relationship event. The placeholders {Event}, {Kind} and {Names}
		/// (the names joined with " & ") are replaced. An empty text becomes
		/// "{Event} ({Kind}): {Names}". A text without placeholders comes back unchanged, so a text
		/// once filled in stays as it is.
		/// </summary>
		public string RelationshipBerarbeiten(TypeOfPartnership kind, string eventName, string[] names)
		{
			var template = this.text.Length == 0 ? "{Event} ({Kind}): {Names}" : this.text;
			return template
				.Replace("{Event}", eventName ?? string.Empty)
				.Replace("{Kind}", kind.ToString())
				.Replace("{Names}", string.Join(" & ", (names ?? new string[0]).Where(name => !string.IsNullOrEmpty(name))));
		}
	}
}
