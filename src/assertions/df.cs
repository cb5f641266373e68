/// <summary>
/// Decompresses a Huffman-coded block stream, and also holds a growable int list, resource-backed
/// assertion names and a base assertion that checks the order of person event dates.
/// Inflater.Decompress pulls 4096-byte chunks from an InflateReader until Read returns 0. The
/// reader parses block headers, decodes literals and back-references with trees built per block,
/// and keeps each produced byte in a circular OutputWindow so later references can copy from it.
/// All bit-level input goes through one BitReader, whose register must be empty before stored bytes
/// are read straight from the stream.
/// </summary>
internal class IntList
{
    /// <summary>
    /// Only the first count slots hold added values; the rest is spare capacity.
    /// </summary>
    int[] items;
    int count;

    public int Count
    {
        get { return count; }
    }

    public int this[int index]
    {
        get { return items[index]; }
    }

    public IntList()
    {
        items = new int[16];
    }

    /// <summary>
    /// Appends value and returns its index. The store doubles when full, so the 17th Add copies 16
    /// items into a 32-slot array and returns 16.
    /// </summary>
    public int Add(int value)
    {
        if (count == items.Length)
        {
            // resize the table
            int[] larger = new int[count * 2];
            System.Array.Copy(items, 0, larger, 0, count);
            items = larger;
        }
        // add the new item
        items[count] = value;
        return count++;
    }

    /// <summary>
    /// Returns a new array of exactly Count items, so later Adds do not change it.
    /// </summary>
    public int[] ToArray()
    {
        // shrink to actual size
        int[] result = new int[count];
        System.Array.Copy(items, 0, result, 0, count);
        return result;
    }
}

/// <summary>
/// Node of a decoding tree. DecodeSymbol follows One on a 1 bit and Zero on a 0 bit until it
/// reaches a node with IsLeaf set, and that node's Symbol is the result. A missing child means the
/// bit pattern has no code.
/// </summary>
internal sealed class HuffmanNode
{
    internal bool IsLeaf;
    internal ushort Symbol;
    internal HuffmanNode Zero;
    internal HuffmanNode One;
}

/// <summary>
/// The two trees one Huffman-coded block decodes with: literal and length symbols, then a distance
/// symbol after each length.
/// </summary>
internal sealed class HuffmanTables
{
    internal HuffmanNode LiteralTree;
    internal HuffmanNode DistanceTree;
}

internal sealed class Inflater
{
    /// <summary>
    /// Decompresses the data read from a source stream and writes it to a destination stream.
    /// </summary>
    public static void Decompress(System.IO.Stream source, System.IO.Stream destination)
    {
        byte[] buffer = new byte[4096];
        Inflater.InflateReader reader = new Inflater.InflateReader(source);
        int read;
        // Read returns 0 only after the last block is done, so this loop copies the whole
        // decompressed stream.
        while ((read = reader.Read(buffer, 0, buffer.Length)) > 0)
        {
            destination.Write(buffer, 0, read);
        }
    }

    public sealed class InflateReader
    {
        private Inflater.BitReader input;
        private HuffmanTables tables;
        private bool lastBlock;
        /// <summary>
        /// Bytes still to copy from the current stored block.
        /// </summary>
        private int storedRemaining;
        private long blockStart;
        private long lastPosition;
        private bool endOfStream;
        /// <summary>
        /// copyLength and copyDistance hold a back-reference that did not fit in the caller's
        /// buffer. The next ReadFromBlock finishes it before it decodes more symbols.
        /// </summary>
        private int copyLength;
        /// <summary>
        /// Set when a Huffman block's end symbol 256 is decoded. ReadFromBlock then returns 0, and
        /// Read moves on to the next header.
        /// </summary>
        private bool blockEnded;
        private Inflater.OutputWindow window = new Inflater.OutputWindow(32769);
        /// <summary>
        /// -1 means no block is open, which makes Read parse the next header.
        /// </summary>
        private int blockType = -1;
        private int copyDistance = -1;

        public InflateReader(System.IO.Stream source)
        {
            input = new Inflater.BitReader(source);
        }

        /// <summary>
        /// Fills up to count bytes and crosses block boundaries as needed. It returns fewer only
        /// when the stream has ended, and a zero-count call returns 0 without reading.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0 || endOfStream)
            {
                return 0;
            }
            int total = 0;
            while (total < count)
            {
                // ReadBlockHeader returns false only after the block flagged as last has been
                // consumed, and that ends the stream for good.
                while (blockType < 0 && !endOfStream)
                {
                    endOfStream = !ReadBlockHeader();
                }
                if (endOfStream)
                {
                    break;
                }
                int read = ReadFromBlock(buffer, offset + total, count - total);
                if (read > 0)
                {
                    total += read;
                }
                else
                {
                    // A block that yields nothing is finished, so clearing blockType forces the
                    // next header.
                    blockType = -1;
                }
            }
            return total;
        }

        private bool ReadBlockHeader()
        {
            if (lastBlock)
            {
                return false;
            }
            // Positions count bits consumed, not bytes.
            blockStart = input.Position;
            lastBlock = input.ReadBits(1) > 0;
            // The block type is a 4-bit field; only 1 (stored), 2 (fixed tables) and 8 (dynamic
            // tables) are handled, and any other value is rejected.
            blockType = input.ReadBits(4);
            if (blockType == 1)
            {
                // Stored data starts on a byte boundary, so the unread bits of the current byte
                // are dropped. The 16-bit read that follows consumes exactly two fresh bytes and
                // leaves the register empty. ReadBytes relies on that because it reads the stream
                // directly.
                input.AlignToByte();
                storedRemaining = input.ReadBits(16) ^ 19722;
                tables = null;
                blockEnded = true;
            }
            else if (blockType == 2)
            {
                storedRemaining = 0;
                // Type 2 reads no code lengths from the input, unlike type 8 below.
                tables = dc.bhd;
                blockEnded = false;
            }
            else if (blockType == 8)
            {
                HuffmanCode[] literalCodes;
                HuffmanCode[] distanceCodes;
                // Type 8 reads its code lengths from the input first, then builds this block's
                // trees from them.
                ReadDynamicCodes(input, out literalCodes, out distanceCodes);
                storedRemaining = 0;
                tables = dc.bhn(literalCodes, distanceCodes);
                blockEnded = false;
            }
            else
            {
                throw new System.IO.InvalidDataException("Invalid block type in compressed data.");
            }
            lastPosition = input.Position;
            return true;
        }

        /// <summary>
        /// Copies up to count bytes from the open block into buffer and returns how many; 0 means
        /// the block is exhausted. Stored bytes come straight from the stream. Huffman blocks
        /// decode symbols until the buffer is full or symbol 256 ends the block.
        /// </summary>
        private int ReadFromBlock(byte[] buffer, int offset, int count)
        {
            int start = offset;
            if (blockType == 1)
            {
                if (storedRemaining > 0)
                {
                    int chunk = System.Math.Min(count, storedRemaining);
                    // ReadBytes may return fewer bytes than asked, so the actual count drives the
                    // updates below.
                    chunk = input.ReadBytes(buffer, offset, chunk);
                    // Stored bytes also go into the window, because later Huffman blocks may refer
                    // back into them.
                    window.Write(buffer, offset, chunk);
                    storedRemaining -= chunk;
                    count -= chunk;
                    offset += chunk;
                }
            }
            else if (!blockEnded)
            {
                if (copyLength > 0)
                {
                    // A match left over from the previous call must be finished first so bytes
                    // stay in order.
                    CopyMatch(buffer, ref offset, ref count);
                }
                while (count > 0)
                {
                    int symbol = DecodeSymbol(input, tables.LiteralTree);
                    blockEnded = symbol == 256;
                    if (blockEnded)
                    {
                        break;
                    }
                    // Symbols below 256 are literal bytes. Each goes both to the caller's buffer
                    // and to the window, the only history back-references can copy from.
                    if (symbol < 256)
                    {
                        buffer[offset++] = (byte)symbol;
                        window.WriteByte((byte)symbol);
                        count -= 1;
                    }
                    else if (symbol <= 285)
                    {
                        // Symbols 257 to 285 start a back-reference. Extra bits refine the length,
                        // and then a distance symbol is decoded from the distance tree.
                        int length = ReadLength(input, symbol);
                        int distance = ReadDistance(input, tables.DistanceTree);
                        // The distance must point into bytes that were actually produced and are
                        // still held by the window.
                        if (distance <= 0 || distance > window.Size || distance > window.TotalBytes)
                        {
                            throw new System.IO.InvalidDataException("Invalid back-reference distance in compressed data.");
                        }
                        copyDistance = distance;
                        copyLength = length;
                        // CopyMatch may stop early when the buffer fills, leaving copyLength for
                        // the next call.
                        CopyMatch(buffer, ref offset, ref count);
                    }
                }
            }
            lastPosition = input.Position;
            return offset - start;
        }

        /// <summary>
        /// Copies min(copyLength, count) bytes of the pending match into buffer and window. At most
        /// copyDistance bytes are read from the window and then repeated, because a distance
        /// shorter than the length makes the match overlap itself. With distance 2, length 5 and a
        /// window ending in "ab", the chunk "ab" is written twice, then one more byte, giving
        /// "ababa".
        /// </summary>
        private void CopyMatch(byte[] buffer, ref int offset, ref int count)
        {
            int remaining = System.Math.Min(copyLength, count);
            byte[] chunk = window.Read(copyDistance, System.Math.Min(remaining, copyDistance));
            // count and copyLength are cut before copying, so any part of the match beyond count
            // stays pending.
            count = count - remaining;
            copyLength = copyLength - remaining;
            while (remaining > chunk.Length)
            {
                System.Array.Copy(chunk, 0, buffer, offset, chunk.Length);
                offset = offset + chunk.Length;
                remaining -= chunk.Length;
                // Each repeat is appended to the window so a later resume reads the bytes in
                // order.
                window.Write(chunk, 0, chunk.Length);
            }
            System.Array.Copy(chunk, 0, buffer, offset, remaining);
            offset = offset + remaining;
            window.Write(chunk, 0, remaining);
        }

        /// <summary>
        /// Decompresses and discards count bytes in 1024-byte steps. Returns true if all were
        /// skipped and false if the stream ended first; Skip(0) returns true without reading.
        /// </summary>
        public bool Skip(int count)
        {
            byte[] buffer = new byte[1024];
            int read;
            while (count > 0 && (read = Read(buffer, 0, System.Math.Min(1024, count))) > 0)
            {
                count = count - read;
            }
            return count <= 0;
        }

        /// <summary>
        /// Reads and drops output until Read reports the end of the stream.
        /// </summary>
        public void SkipToEnd()
        {
            byte[] buffer = new byte[1024];
            do
            {
            } while (Read(buffer, 0, 1024) > 0);
        }

        /// <summary>
        /// Walks from the root, one input bit per level, down to a leaf. A null tree, or a missing
        /// child on the path, raises InvalidDataException.
        /// </summary>
        private static int DecodeSymbol(Inflater.BitReader input, HuffmanNode node)
        {
            while (node != null && !node.IsLeaf)
            {
                node = input.ReadBits(1) > 0 ? node.One : node.Zero;
            }
            if (node == null)
            {
                throw new System.IO.InvalidDataException("Invalid Huffman code in compressed data.");
            }
            return node.Symbol;
        }

        /// <summary>
        /// Turns a length symbol into a match length. The base and the extra-bit count are looked
        /// up for the symbol, and the extra bits, read as an unsigned number, are added to the
        /// base.
        /// </summary>
        private static int ReadLength(Inflater.BitReader input, int symbol)
        {
            int baseLength;
            int extraBits;
            dc.bhq(symbol, out baseLength, out extraBits);
            if (extraBits > 0)
            {
                return baseLength + input.ReadBits(extraBits);
            }
            return baseLength;
        }

        private static int ReadDistance(Inflater.BitReader input, HuffmanNode tree)
        {
            int code = DecodeSymbol(input, tree);
            // The code indexes both dc.bhh and dc.bhi, so it must lie inside both arrays.
            if (code < 0 || code >= dc.bhh.Length || code >= dc.bhi.Length)
            {
                throw new System.IO.InvalidDataException("Invalid distance code in compressed data.");
            }
            int baseDistance = dc.bhh[code];
            int extraBits = dc.bhi[code];
            if (extraBits > 0)
            {
                return baseDistance + input.ReadBits(extraBits);
            }
            return baseDistance;
        }

        /// <summary>
        /// Reads a dynamic block's header: literal count 257 to 288, distance count 1 to 32, and 4
        /// to 19 code-length entries of 3 bits each. From those entries it decodes the lengths of
        /// both main alphabets.
        /// </summary>
        private void ReadDynamicCodes(Inflater.BitReader input, out HuffmanCode[] literalCodes, out HuffmanCode[] distanceCodes)
        {
            int literalCount = input.ReadBits(5) + 257;
            int distanceCount = input.ReadBits(5) + 1;
            int codeLengthCount = input.ReadBits(4) + 4;
            int[] order = dc.bhe;
            // Slots the header does not list stay 0. Lengths arrive in the order dc.bhe gives, not
            // in symbol order.
            int[] codeLengthLengths = new int[19];
            for (int index = 0; index < codeLengthCount; index++)
            {
                codeLengthLengths[order[index]] = input.ReadBits(3);
            }
            HuffmanNode codeLengthTree = dc.bho(dc.bhl(codeLengthLengths));
            // Literal and distance lengths form one sequence, so a repeat run can carry on from
            // the last literals into the distances.
            int[] lengths = ReadCodeLengths(input, codeLengthTree, literalCount + distanceCount);
            literalCodes = new HuffmanCode[literalCount];
            for (int index = 0; index < literalCount; index++)
            {
                // Only Length is set here.
                literalCodes[index].Length = lengths[index];
            }
            dc.bhm(literalCodes);
            distanceCodes = new HuffmanCode[distanceCount];
            for (int index = 0; index < distanceCount; index++)
            {
                // Distance lengths follow the literalCount literal lengths in the shared sequence.
                distanceCodes[index].Length = lengths[index + literalCount];
            }
            dc.bhm(distanceCodes);
        }

        /// <summary>
        /// Symbols 0 to 15 are lengths. Symbol 16 repeats the previous length 3 to 6 times, 17
        /// gives 3 to 10 zeros and 18 gives 11 to 138 zeros. A repeat with no previous length, or
        /// one running past count, raises InvalidDataException.
        /// </summary>
        private static int[] ReadCodeLengths(Inflater.BitReader input, HuffmanNode tree, int count)
        {
            int[] lengths = new int[count];
            int index = 0;
            while (index < count)
            {
                int symbol = DecodeSymbol(input, tree);
                if (symbol < 16)
                {
                    lengths[index] = symbol;
                }
                else if (symbol == 16)
                {
                    int repeat = input.ReadBits(2) + 3;
                    if (index == 0 || index + repeat > count)
                    {
                        throw new System.IO.InvalidDataException("Invalid code length repeat in compressed data.");
                    }
                    for (int step = 0; step < repeat; step++)
                    {
                        lengths[index + step] = lengths[index - 1];
                    }
                    // Moves index to the last slot written, and the index++ below steps past it.
                    // From index 5 with repeat 4, slots 5 to 8 copy slot 4 and index ends at 9.
                    index += repeat - 1;
                }
                else if (symbol == 17)
                {
                    int zeros = input.ReadBits(3) + 3;
                    if (index + zeros > count)
                    {
                        throw new System.IO.InvalidDataException("Invalid code length repeat in compressed data.");
                    }
                    // Zeros need no writes because the new array starts zeroed, so only index
                    // moves.
                    index += zeros - 1;
                }
                else if (symbol == 18)
                {
                    int zeros = input.ReadBits(7) + 11;
                    if (index + zeros > count)
                    {
                        throw new System.IO.InvalidDataException("Invalid code length repeat in compressed data.");
                    }
                    index += zeros - 1;
                }
                index++;
            }
            return lengths;
        }
    }

    /// <summary>
    /// Serves bits least-significant first from a 32-bit register refilled one byte at a time. bits
    /// holds bitCount loaded bits, and the low bitIndex of them are already consumed. Position
    /// counts every bit handed out or skipped.
    /// </summary>
    private sealed class BitReader
    {
        private uint bits;
        private int bitIndex;
        private int bitCount;
        private System.IO.Stream stream;
        internal long Position;

        internal BitReader(System.IO.Stream source)
        {
            stream = source;
        }

        /// <summary>
        /// Returns the next count bits as an unsigned value, with the first bit lowest. Bytes are
        /// loaded only until enough unread bits exist, leaving under 8 spare. Since bitIndex is
        /// below 8 between calls, a 16-bit read keeps bitCount at most 7 + 16 + 7 = 30.
        /// </summary>
        internal int ReadBits(int count)
        {
            Position = Position + count;
            int missing = count - (bitCount - bitIndex);
            while (missing > 0)
            {
                // At the end of the stream ReadByte returns -1, and the checked cast then throws
                // OverflowException.
                bits = bits | checked((uint)stream.ReadByte()) << bitCount;
                bitCount += 8;
                missing -= 8;
            }
            // For count 3 the mask is 7, so only the three bits after bitIndex are kept.
            int value = (int)(bits >> bitIndex) & ((1 << count) - 1);
            bitIndex += count;
            if (bitCount == bitIndex)
            {
                // if buffer is empty, reset it and return;
                bitCount = bitIndex = 0;
                bits = 0u;
                return value;
            }
            // Shifting out a consumed byte or more keeps bitIndex below 8 and frees room for the
            // next load.
            if (bitIndex >= 8)
            {
                // shift the consumed bits out of the register
                bits >>= bitIndex;
                bitCount -= bitIndex;
                bitIndex = 0;
            }
            return value;
        }

        /// <summary>
        /// Drops the unread bits of the register and counts them in Position. Bytes are loaded
        /// whole, so the next read starts on a fresh stream byte.
        /// </summary>
        internal void AlignToByte()
        {
            if (bitCount != bitIndex)
            {
                Position += bitCount - bitIndex;
            }
            // reset register
            bitCount = bitIndex = 0;
            bits = 0u;
        }

        /// <summary>
        /// Reads bytes straight from the stream and bypasses the register, so callers must first
        /// leave the register empty, as the stored-block header does.
        /// </summary>
        internal int ReadBytes(byte[] buffer, int offset, int count)
        {
            int read = stream.Read(buffer, offset, count);
            // Position is in bits; the byte count is shifted by 3 to match. Fewer bytes than
            // requested may be read, and only those are returned; none means the data ended early.
            if (read == 0)
            {
                throw new System.IO.InvalidDataException("Unexpected end of compressed data.");
            }
            Position += read << 3;
            return read;
        }
    }

    /// <summary>
    /// Circular history of the last Size output bytes. position is where the next byte goes, so the
    /// byte d back sits at position - d, wrapping to the end of buffer. TotalBytes counts every
    /// byte ever written, which lets distances be checked against output that really exists.
    /// </summary>
    private sealed class OutputWindow
    {
        private byte[] buffer;
        private int position;
        internal int Size;
        internal long TotalBytes;

        internal OutputWindow(int size)
        {
            Size = size;
            buffer = new byte[size];
        }

        internal void WriteByte(byte value)
        {
            buffer[position++] = value;
            if (position >= Size)
            {
                position = 0;
            }
            TotalBytes++;
        }

        internal void Write(byte[] bytes, int offset, int count)
        {
            TotalBytes = TotalBytes + count;
            // A write as large as the window keeps only the last Size bytes and restarts at
            // position 0.
            if (count >= Size)
            {
                // Copies from offset + count - Size, where the final Size bytes begin.
                System.Array.Copy(bytes, offset + count - Size, buffer, 0, Size);
                position = 0;
                return;
            }
            // A write crossing the end is split in two. With Size 32769, position 32760 and count
            // 20, 9 bytes fill the end, 11 start at 0, and position becomes 11.
            if (position + count > Size)
            {
                int tail = Size - position;
                int rest = position + count - Size;
                System.Array.Copy(bytes, offset, buffer, position, tail);
                System.Array.Copy(bytes, offset + tail, buffer, 0, rest);
                position = rest;
                return;
            }
            System.Array.Copy(bytes, offset, buffer, position, count);
            position += count;
            if (position == Size)
            {
                position = 0;
            }
        }

        /// <summary>
        /// Returns length bytes that start distance bytes back. CopyMatch keeps length at most
        /// distance, so the copy never runs past position.
        /// </summary>
        internal byte[] Read(int distance, int length)
        {
            byte[] result = new byte[length];
            if (position >= distance)
            {
                System.Array.Copy(buffer, position - distance, result, 0, length);
                return result;
            }
            // The start lies before the wrap point, so tail bytes sit at the end of buffer. With
            // position 10, distance 15 and length 8, tail is 5, so 5 bytes come from the end and 3
            // from the start.
            int tail = distance - position;
            if (tail >= length)
            {
                System.Array.Copy(buffer, Size - tail, result, 0, length);
                return result;
            }
            System.Array.Copy(buffer, Size - tail, result, 0, tail);
            System.Array.Copy(buffer, 0, result, tail, length - tail);
            return result;
        }
    }
}

/// <summary>
/// ReadDynamicCodes fills in only Length for each symbol.
/// </summary>
internal struct HuffmanCode
{
    public int Code;
    public int Length;
}

namespace com.mivenia.family.businessobjects.assertions
{
    public partial class AssertionContext<T> : System.IDisposable where T : class
    {
        /// <summary>
        /// A static field in a generic class, so each closed type AssertionContext&lt;T&gt; has its
        /// own current.
        /// </summary>
        private static AssertionContext<T> current;
        private readonly System.Collections.Generic.HashSet<string> assertionNames;
    }

    public static class Assertions
    {
        /// <summary>
        /// The static constructor assigns every public static field here a resource string, so any
        /// field added must be able to hold a string.
        /// </summary>
        public static string BackLinks;
        public static string DeathBeforeBirth;
        public static string ChristeningBeforeBirth;
        public static string MaxReasonableAge;
        public static string NoFutureEventTime;
        public static string PartnershipBeforeBirth;
        public static string PartnershipAfterDeath;
        public static string PartnershipTooYoung;
        public static string BirthOfChildBeforeBirth;
        public static string BirthOfChildAfterDeath;
        public static string MarriageBeforeBirth;
        public static string MarriageAfterDeath;
        public static string MarriageTooYoung;
        public static string JobStartLaterThanDeath;
        public static string JobStartEarlierThanBirth;
        public static string EducationEarlierThanBirth;
        public static string EducationLaterThanDeath;
        public static string JustOneActivePartner;
        /// <summary>
        /// The Public flag below leaves this private field out of the loop. It is assigned first
        /// because the loop uses it.
        /// </summary>
        private static readonly com.mivenia.framework.common.services.interfaces.IResourceManager resourceManager;

        static Assertions()
        {
            // Each name is the text of the resource key named like the field.
            resourceManager = com.mivenia.framework.common.services.ResourceManagerSupport.CreateResourceManager(Properties.Resources.ResourceManager, true);
            // Fields are set by reflection, so renaming one changes the resource key it reads.
            foreach (var field in typeof(Assertions).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                field.SetValue(null, resourceManager.GetString(field.Name));
            }
        }
    }

    /// <summary>
    /// Base for checks that relate one selected event of an object to a set of other events.
    /// Subclasses decide through CompareEvents which order is correct.
    /// </summary>
    public abstract class ComparingEventDatesAssertion<T> : Assertion<T> where T : class
    {
        private readonly System.Func<T, System.Collections.Generic.IEnumerable<com.mivenia.family.businessobjects.person.ereignis.IPersonEvent>> comparedEventsSelector;
        private readonly System.Func<T, com.mivenia.family.businessobjects.person.ereignis.IPersonEvent> assertedEventSelector;
        /// <summary>
        /// Holds the event chosen by the latest Assert call.
        /// </summary>
        private com.mivenia.family.businessobjects.person.ereignis.IPersonEvent assertedEvent;

        protected ComparingEventDatesAssertion(string name, string description, string aspectName, com.mivenia.framework.common.validation.Severity severity,
            System.Func<T, com.mivenia.family.businessobjects.person.ereignis.IPersonEvent> assertedEventSelector,
            System.Func<T, System.Collections.Generic.IEnumerable<com.mivenia.family.businessobjects.person.ereignis.IPersonEvent>> comparedEventsSelector)
            : base(name, description, aspectName, severity)
        {
            this.assertedEventSelector = assertedEventSelector;
            this.comparedEventsSelector = comparedEventsSelector;
        }

        /// <summary>
        /// Reports each compared event that the selected event does not stand in the right order to.
        /// </summary>
        public override void Assert(T objectToAssert)
        {
            // Nothing is reported when there is no asserted event or it has no time, because there
            // is nothing to compare.
            assertedEvent = assertedEventSelector(objectToAssert);
            if (assertedEvent == null || !assertedEvent.EventTime.HasValue)
                return;
            foreach (var comparedEvent in comparedEventsSelector(objectToAssert))
            {
                // Compared events without a time are skipped. Each failing pair adds its own
                // message, so one call can report several.
                if (comparedEvent.EventTime.HasValue && !CompareEvents(assertedEvent, comparedEvent))
                {
                    AddMessage(objectToAssert, assertedEvent.Describe() + " / " + comparedEvent.Describe(), Severity, assertedEvent);
                }
            }
        }

        /// <summary>
        /// Returns true when the pair is in an acceptable order; false makes Assert add a message.
        /// </summary>
        protected abstract bool CompareEvents(com.mivenia.family.businessobjects.person.ereignis.IPersonEvent assertedEvent, com.mivenia.family.businessobjects.person.ereignis.IPersonEvent comparedEvent);

        protected abstract bool HasCounterObject { get; }

        protected abstract T CounterObject(T thisObject);
    }
}
