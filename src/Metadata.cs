/*
 * Turns the raw values of GDI+ PropertyItem objects (EXIF and GPS tags) into display strings.
 * ToMachineOrder, applied to a freshly read property array, puts multi-byte numbers in
 * little-endian order on both Windows and Mono, because GetGPS and GetData read them with
 * BitConverter in machine order. GetTypeLength maps a TIFF field type to the byte size of one
 * value, and ToMachineOrder uses it to pick the unit to turn round. GetGPS and the type 5 branch
 * of GetData share one degrees-minutes-seconds formula.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace Bildspel
{
    internal class Metadata
    {
        /// <summary>
        /// Byte size of one value of a TIFF/EXIF field type: types 1, 2, 6 and 7 take one byte; 3
        /// and 8 take two; 4, 9 and 11 take four; 5, 10 and 12 take eight, a rational being two
        /// 4-byte integers. Any other type gives -1.
        /// </summary>
        internal static int GetTypeLength(int type)
        {
            switch (type)
            {
                case 1: return 1;
                case 2: return 1;
                case 3: return 2;
                case 4: return 4;
                case 5: return 8;
                case 6: return 1;
                case 7: return 1;
                case 8: return 2;
                case 9: return 4;
                case 10: return 8;
                case 11: return 4;
                case 12: return 8;
                default: return -1;
            }
        }
        /// <summary>
        /// Same table keyed by a uint; its cases must be kept in step with the int overload.
        /// </summary>
        internal static int GetTypeLength(uint type)
        {
            switch (type)
            {
                case 1: return 1;
                case 2: return 1;
                case 3: return 2;
                case 4: return 4;
                case 5: return 8;
                case 6: return 1;
                case 7: return 1;
                case 8: return 2;
                case 9: return 4;
                case 10: return 8;
                case 11: return 4;
                case 12: return 8;
                default: return -1;
            }

        }

        /// <summary>
        /// GDI+ on Windows hands the numeric values over in the machine's (little-endian) order, which
        /// GetGPS and GetData read; Mono's System.Drawing hands them over in the file's. So when the
        /// picture's EXIF is big-endian ("MM"), each 2- or 4-byte unit of types 3, 4, 5, 8, 9 and 10
        /// is turned round there.
        /// </summary>
        internal static PropertyItem[] ToMachineOrder(string path, PropertyItem[] props)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                return props;
            // Only the first 64 KiB of the file are searched, as ASCII text, for the EXIF header
            // followed by the big-endian mark; a file whose header lies beyond that, or that is
            // marked "II", comes back unchanged.
            using (FileStream fs = File.OpenRead(path))
                if (!Encoding.ASCII.GetString(new BinaryReader(fs).ReadBytes(65536)).Contains("Exif\0\0MM"))
                    return props;
            // Values are turned round in place inside the given array, and the same array is
            // returned. For the rational types 5 and 10 the unit is capped at 4, so numerator and
            // denominator are turned separately: bytes 00 00 00 01 00 00 00 02 become 01 00 00 00
            // 02 00 00 00. Trailing bytes shorter than a unit are left as they are.
            foreach (PropertyItem prop in props.Where(p => new short[] { 3, 4, 5, 8, 9, 10 }.Contains(p.Type)))
                for (int unit = Math.Min(GetTypeLength(prop.Type), 4), i = 0; i + unit <= prop.Value.Length; i += unit)
                    Array.Reverse(prop.Value, i, unit);
            return props;
        }

        /// <summary>
        /// Reads three unsigned rationals (degrees, minutes, seconds) from bytes 0 to 23 and
        /// returns degrees + minutes/60 + seconds/3600 as text in the current culture: 59/1, 20/1,
        /// 30/1 gives 59 + (0.5 + 20)/60 = 59.3416…. A value shorter than 24 bytes throws in
        /// BitConverter and gives an empty string; a zero denominator does not throw but yields
        /// infinity or NaN.
        /// </summary>
        internal static string GetGPS(PropertyItem prop)
        {
            try
            {
                double grader = (BitConverter.ToUInt32(prop.Value, 0) * 1.0) / (BitConverter.ToUInt32(prop.Value, 4));
                double min = (BitConverter.ToUInt32(prop.Value, 8) * 1.0) / (BitConverter.ToUInt32(prop.Value, 12));
                uint t1 = BitConverter.ToUInt32(prop.Value, 16);
                uint t2 = BitConverter.ToUInt32(prop.Value, 20);
                double sek = (double)t1 / t2;
                double decimalGrader = (((sek / 60) + min) / 60) + grader;
                return decimalGrader.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Formats a value by its TIFF type. Byte arrays and the 2- and 4-byte unsigned types are
        /// written as numbers each followed by a space; types 9, 10 and 12 give only the first
        /// value; types 8, 11 and unknown types give "0".
        /// </summary>
        internal static string GetData(PropertyItem prop)
        {
            if (prop.Type == 1)
            {
                string val = "";
                foreach (byte b in prop.Value)
                    val += b.ToString() + " ";
                return val;
            }

            else if (prop.Type == 2)
            {
                string val = "";
                int i = 0;
                // ASCII stops at the first NUL or at Len, whichever comes first, and each byte
                // becomes one char.
                while (i < prop.Len && prop.Value[i] != 0)
                {
                    val += ((char)prop.Value[i]).ToString();
                    i++;
                }
                return val;
            }

            else if (prop.Type == 3)
            {
                string res = ""; ushort val = 0;
                ushort val2 = 0;
                // Example: Len 4 with bytes 01 00 02 00 (little-endian) reads 1 at offset 0 and 2
                // at offset 2, giving "1 2 ".
                while (val < prop.Len)
                {
                    // Only even offsets add a number to the result, one per 2-byte value. Odd
                    // offsets change val2 only, and it is overwritten before its next use.
                    if (val % 2 != 0)
                    {
                        val2 *= 255; val2 += val;
                    }
                    else
                    {
                        val2 = BitConverter.ToUInt16(prop.Value, val);
                        res += val2.ToString() + " ";
                    }
                    val++;
                }
                return res;
            }

            else if (prop.Type == 4)
            {
                string res = ""; ushort val = 0;
                uint val2 = 0;
                while (val < prop.Len)
                {
                    // Same pattern with a step of 4, one number per 4-byte value.
                    if (val % 4 != 0)
                    {
                        val2 *= 255; val2 += val;
                    }
                    else
                    {
                        val2 = BitConverter.ToUInt32(prop.Value, val);
                        res += val2.ToString() + " ";
                    }
                    val++;
                }
                return res;
            }

            else if (prop.Type == 5)
            {
                // Property ids 2 and 4 are the GPS latitude and longitude tags, three rationals
                // each, computed as in GetGPS but without a catch, so a short value throws here.
                if (prop.Id == 2 || prop.Id == 4)
                {
                    double grader = (BitConverter.ToUInt32(prop.Value, 0) * 1.0) / (BitConverter.ToUInt32(prop.Value, 4));
                    double min = (BitConverter.ToUInt32(prop.Value, 8) * 1.0) / (BitConverter.ToUInt32(prop.Value, 12));

                    uint t1 = BitConverter.ToUInt32(prop.Value, 16);
                    uint t2 = BitConverter.ToUInt32(prop.Value, 20);

                    double sek = (double)t1 / t2;

                    double decimalGrader = (((sek / 60) + min) / 60) + grader;

                    return decimalGrader.ToString();
                }
                else
                {
                    // For one 8-byte rational, bytes 01 00 00 00 02 00 00 00 give t1 = 1 and t2 =
                    // 2, so 0.5 with the culture's decimal mark.
                    ulong t1 = 0;
                    ulong t2 = 0;
                    // Walks from the last byte down. Bytes below Len/2 (the numerator) go into t1
                    // and the rest (the denominator) into t2, using a multiplier of 256 per byte.
                    for (int i = prop.Len - 1; i >= 0; i--)
                    {
                        if (i < prop.Len / 2)
                        {
                            t1 *= 256;
                            t1 += prop.Value[i];
                        }
                        else
                        {
                            t2 *= 256;
                            t2 += prop.Value[i];
                        }
                    }
                    return ((double)t1 / t2).ToString();
                }
            }

            else if (prop.Type == 6)
            {
                string val = "Array of byte: ";
                foreach (byte b in prop.Value)
                    val += b.ToString() + " ";
                return val;
            }

            else if (prop.Type == 7)
            {

                // The bytes are read as one number with the first byte most significant: bytes 30
                // 32 give 0x30 * 256 + 0x32 = 12338.
                long t1 = 0;

                for (int i = 0; i < prop.Len; i++)
                {
                    t1 *= 256;
                    t1 += prop.Value[i];
                }
                return t1.ToString();
            }
            else if (prop.Type == 9)
                return BitConverter.ToInt32(prop.Value, 0).ToString();
            else if (prop.Type == 10)
                return ((double)BitConverter.ToInt32(prop.Value, 0) / BitConverter.ToInt32(prop.Value, 4)).ToString();
            else if (prop.Type == 12)
                return BitConverter.ToDouble(prop.Value, 0).ToString();
            else
                return "0";
        }
        private static List<string> GetExif(byte[] bytes)
        {
            return null;

        }
    }
}
