using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

public class CanonMakerNoteParser
{
    /// <summary>
    /// Both outputs are null when the file has no MakerNote, and either one stays null if its tag
    /// is absent. A zero denominator gives NaN.
    /// </summary>
    public static void GetFocusDistances(string filePath, out double? upper, out double? lower)
    {
        byte[] data = GetMakerNoteBytes(filePath);
        if (data == null)
        {
            upper = null;
            lower = null;
            return;
        }
        // The stream starts at the MakerNote, so every offset read below is measured from its
        // first byte.
        using (var ms = new MemoryStream(data))
        using (var br = new BinaryReader(ms))
        {
            // Vi börjar direkt på offset 0 och läser det som en TIFF-header

            // Läs in TIFF-headern: II*\0 eller MM\0*
            string endian = new string(br.ReadChars(2));
            bool littleEndian = true;
            ushort tiffMarker = ReadUInt16(br, littleEndian);
            uint ifdOffset = ReadUInt32(br, littleEndian);

            // Sätt positionen till IFD0
            ms.Position = ifdOffset;
            ushort dirCount = ReadUInt16(br, littleEndian);

            upper = null;
            lower = null;

            // Each directory entry is 12 bytes: tag, type, count and a value-or-offset field. The
            // stream position is restored after each entry so the next one is read in sequence.
            for (int i = 0; i < dirCount; i++)
            {
                ushort tag = ReadUInt16(br, littleEndian);
                ushort type = ReadUInt16(br, littleEndian);
                uint count = ReadUInt32(br, littleEndian);
                uint valueOffset = ReadUInt32(br, littleEndian);

                // Om taggen = FocusDistanceUpper (0x18) eller FocusDistanceLower (0x19)
                // hoppa eventuellt till valueOffset
                // för att läsa. Annars, om count<=4 sitter värdet direkt i "valueOffset".
                long currentPos = ms.Position;

                // Ev. flyttar vi oss om "count" > 4
                if ((count * SizeOfType(type)) > 4)
                {
                    // The payload is larger than 4 bytes, so valueOffset points to it. For
                    // example, one RATIONAL is 1 × 8 = 8 bytes.
                    ms.Position = valueOffset;
                }
                else
                {
                    // Värdet sitter inuti "valueOffset", så vi backar 4 bytes innan vi läser
                    ms.Position -= 4;
                }

                if (tag == 0x18) // FocusDistanceUpper
                {
                    // Läs Rational -> 4 byte num + 4 byte den
                    uint num = ReadUInt32(br, littleEndian);
                    uint den = ReadUInt32(br, littleEndian);
                    // For example, num 35 and den 100 give 0.35. A zero den yields NaN instead of
                    // a division error.
                    double val = (den != 0) ? (double)num / den : double.NaN;
                    upper = val;
                }
                else if (tag == 0x19) // FocusDistanceLower
                {
                    uint num = ReadUInt32(br, littleEndian);
                    uint den = ReadUInt32(br, littleEndian);
                    double val = (den != 0) ? (double)num / den : double.NaN;
                    lower = val;
                }

                // Flytta tillbaka i strömmen efter denna tagg
                ms.Position = currentPos;
            }
        }
    }

    /// <summary>
    /// Unknown types return 0, which makes the size product 0, so their value is read from the
    /// inline field.
    /// </summary>
    private static int SizeOfType(ushort type)
    {
        switch (type)
        {
            case 1: return 1;  // BYTE
            case 2: return 1;  // ASCII
            case 3: return 2;  // SHORT
            case 4: return 4;  // LONG
            case 5: return 8;  // RATIONAL
            case 6: return 4;  // SLONG
            default: return 0;
        }
    }

    private static ushort ReadUInt16(BinaryReader r, bool le)
    {
        byte[] b = r.ReadBytes(2);
        // ReadBytes returns fewer bytes at the end of the stream, and the indexing then throws.
        return le ? BitConverter.ToUInt16(b, 0) : (ushort)((b[0] << 8) | b[1]);
    }
    private static uint ReadUInt32(BinaryReader r, bool le)
    {
        byte[] b = r.ReadBytes(4);
        return le ? BitConverter.ToUInt32(b, 0) : (uint)((b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3]);
    }

    /// <summary>
    /// Same lookup without logging or a catch, so any read error reaches the caller.
    /// </summary>
    private static byte[] GetMakerNoteBytes(string filePath)
    {
        using (var img = Image.FromFile(filePath))
        {
            foreach (PropertyItem pi in img.PropertyItems)
            {
                if (pi.Id == 37500)
                {
                    var makerBytes = new byte[pi.Len];
                    Buffer.BlockCopy(pi.Value, 0, makerBytes, 0, pi.Len);
                    return makerBytes;
                }
            }
        }
        return null;
    }
}
