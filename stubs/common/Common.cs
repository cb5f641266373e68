// Stand-in for the maker's framework (com.mivenia.framework), not the real code.
using System;
using System.Security.Cryptography;
using System.Text;

namespace com.mivenia.framework.common
{
	/// <summary>
	/// An object with a short text for display in lists.
	/// </summary>
	public interface IShortDisplay
	{
		string ShortDisplay { get; }
	}

	/// <summary>
	/// Makes Guids.
	/// </summary>
	public static class UUID
	{
		/// <summary>
		/// Name-based Guid (version 5 layout): the SHA-1 hash of the UTF-8 text, so the same text
		/// always gives the same Guid and different texts give different ones.
		/// </summary>
		public static Guid CreateGUID(string text)
		{
			if (text == null)
			{
				throw new ArgumentNullException("text");
			}
			var hash = SHA1.HashData(Encoding.UTF8.GetBytes(text));
			var bytes = new byte[16];
			Array.Copy(hash, bytes, 16);
			// Version 5 in the high nibble of byte 6, RFC 4122 variant in the top bits of byte 8.
			bytes[6] = (byte)((bytes[6] & 0x0F) | 0x50);
			bytes[8] = (byte)((bytes[8] & 0x3F) | 0x80);
			return new Guid(bytes, true);
		}
	}
}
