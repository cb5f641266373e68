// Tables and tree builders that the Inflater of df.cs calls. Only the called members are here:
// the tables are empty and the builders throw, so this is no working decoder. Nothing calls the
// Inflater.
internal static class dc
{
	internal static readonly HuffmanTables bhd = null;
	internal static readonly int[] bhe = new int[0];
	internal static readonly int[] bhh = new int[0];
	internal static readonly int[] bhi = new int[0];

	internal static HuffmanTables bhn(HuffmanCode[] literalCodes, HuffmanCode[] distanceCodes)
	{
		throw new System.NotSupportedException();
	}

	internal static void bhq(int symbol, out int baseLength, out int extraBits)
	{
		throw new System.NotSupportedException();
	}

	internal static HuffmanCode[] bhl(int[] codeLengths)
	{
		throw new System.NotSupportedException();
	}

	internal static void bhm(HuffmanCode[] codes)
	{
		throw new System.NotSupportedException();
	}

	internal static HuffmanNode bho(HuffmanCode[] codes)
	{
		throw new System.NotSupportedException();
	}
}
