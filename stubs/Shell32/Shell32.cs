// Stand-in for the Windows shell's COM object "Shell.Application" and its interop types
// (Shell32.Folder, Shell32.FolderItem). Windows is the host that is not here and Mono has no COM,
// so this assembly takes the interop's place: Microsoft.VisualBasic.Interaction.CreateObject finds
// Shell by its ProgId. It holds only the members that Bildspel calls, and it reads the details
// (by the Swedish names that the shell gives them) from the file system and the picture's EXIF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Shell32
{
    [ProgId("Shell.Application")]
    public class Shell
    {
        public Folder NameSpace(object directory)
        {
            return new Folder(directory.ToString());
        }
    }

    public class FolderItem
    {
        internal readonly Dictionary<string, string> Details = new Dictionary<string, string>();
    }

    public class Folder
    {
        /// <summary>
        /// The detail columns, in the shell's order; a column index outside the list has no name.
        /// </summary>
        private static readonly string[] columns = { "Namn", "Storlek", "Senast ändrad", "Skapad den", "Fotodatum", "Kameramodell", "Bildstorlek", "Kameratillverkare", "Mapp", "Sökväg", "Exponeringsbias", "Exponeringstid", "Bländartal", "Blixt", "Brännvidd", "ISO-hastighet", "Orientering", "Programläge", "Vitbalans" };
        private readonly string directory;

        internal Folder(string directory)
        {
            this.directory = directory;
        }

        /// <summary>
        /// null when the folder holds no file of that name, as the shell answers.
        /// </summary>
        public FolderItem ParseName(string name)
        {
            string path = Path.Combine(directory, name);
            if (!File.Exists(path))
                return null;
            FileInfo file = new FileInfo(path);
            FolderItem item = new FolderItem();
            item.Details["Namn"] = file.Name;
            item.Details["Storlek"] = FormatSize(file.Length);
            item.Details["Senast ändrad"] = FormatDate(file.LastWriteTime);
            item.Details["Skapad den"] = FormatDate(file.CreationTime);
            item.Details["Mapp"] = file.Directory.Name + " (" + file.DirectoryName + ")";
            item.Details["Sökväg"] = file.FullName;
            try
            {
                // Mono's System.Drawing reads the EXIF items only from a file, not from a stream.
                // It also hands the numbers over in the file's byte order, and the readers below take
                // the machine's (little-endian), so big-endian ("MM") units are turned round first.
                bool bigEndian;
                using (FileStream fs = File.OpenRead(path))
                    bigEndian = Encoding.ASCII.GetString(new BinaryReader(fs).ReadBytes(65536)).Contains("Exif\0\0MM");
                using (Image image = Image.FromFile(path))
                {
                    item.Details["Bildstorlek"] = image.Width + " x " + image.Height;
                    foreach (PropertyItem prop in image.PropertyItems)
                    {
                        int unit = prop.Type == 3 || prop.Type == 8 ? 2 : prop.Type == 4 || prop.Type == 5 || prop.Type == 9 || prop.Type == 10 ? 4 : 0;
                        for (int i = 0; bigEndian && unit > 0 && i + unit <= prop.Value.Length; i += unit)
                            Array.Reverse(prop.Value, i, unit);
                        ReadExif(prop, item.Details);
                    }
                }
            }
            catch (Exception ex) when (ex is ArgumentException || ex is OutOfMemoryException)
            {
                // Not a picture: only the file system's details.
            }
            return item;
        }

        /// <summary>
        /// With a null item the column's name, else the item's value for it; "" where there is none.
        /// </summary>
        public string GetDetailsOf(object item, int column)
        {
            if (column < 0 || column >= columns.Length)
                return "";
            if (item == null)
                return columns[column];
            string value;
            return ((FolderItem)item).Details.TryGetValue(columns[column], out value) ? value : "";
        }

        private static void ReadExif(PropertyItem prop, Dictionary<string, string> details)
        {
            switch (prop.Id)
            {
                case 0x010F: details["Kameratillverkare"] = Text(prop); break;
                case 0x0110: details["Kameramodell"] = Text(prop); break;
                case 0x0112: details["Orientering"] = Orientation(Short(prop)); break;
                case 0x829A:
                    uint num = BitConverter.ToUInt32(prop.Value, 0), den = BitConverter.ToUInt32(prop.Value, 4);
                    details["Exponeringstid"] = (num == 1 || den % num != 0 ? num + "/" + den : "1/" + (den / num)) + " sek.";
                    break;
                case 0x829D: details["Bländartal"] = "f/" + Rational(prop).ToString("0.#", Swedish); break;
                case 0x8822: details["Programläge"] = Program(Short(prop)); break;
                case 0x8827: details["ISO-hastighet"] = "ISO-" + Short(prop); break;
                case 0x9003:
                    DateTime taken;
                    if (DateTime.TryParseExact(Text(prop), "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out taken))
                        details["Fotodatum"] = FormatDate(taken);
                    break;
                case 0x9204:
                    double bias = BitConverter.ToInt32(prop.Value, 0) / (double)BitConverter.ToInt32(prop.Value, 4);
                    details["Exponeringsbias"] = (bias > 0 ? "+" : "") + bias.ToString("0.#", Swedish) + " steg";
                    break;
                case 0x9209: details["Blixt"] = (Short(prop) & 1) != 0 ? "Blixt" : "Ingen blixt"; break;
                case 0x920A: details["Brännvidd"] = Rational(prop).ToString("0.#", Swedish) + " mm"; break;
                case 0xA403: details["Vitbalans"] = Short(prop) == 0 ? "Auto" : "Manuell"; break;
            }
        }

        private static readonly CultureInfo Swedish = CultureInfo.GetCultureInfo("sv-SE");

        private static string Text(PropertyItem prop)
        {
            return Encoding.ASCII.GetString(prop.Value).TrimEnd('\0', ' ');
        }

        private static int Short(PropertyItem prop)
        {
            return BitConverter.ToUInt16(prop.Value, 0);
        }

        private static double Rational(PropertyItem prop)
        {
            return BitConverter.ToUInt32(prop.Value, 0) / (double)BitConverter.ToUInt32(prop.Value, 4);
        }

        private static string FormatDate(DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        }

        private static string FormatSize(long bytes)
        {
            if (bytes < 1024)
                return bytes + " byte";
            if (bytes < 1024 * 1024)
                return Math.Ceiling(bytes / 1024.0) + " kB";
            return (bytes / (1024.0 * 1024.0)).ToString("0.##", Swedish) + " MB";
        }

        private static string Orientation(int value)
        {
            switch (value)
            {
                case 3: return "Rotera 180 grader";
                case 6: return "Rotera 90 grader";
                case 8: return "Rotera 270 grader";
                default: return "Normal";
            }
        }

        private static string Program(int value)
        {
            string[] names = { "Okänt", "Manuell", "Normal", "Bländarprioritet", "Slutartidsprioritet", "Kreativt program", "Actionprogram", "Porträttläge", "Landskapsläge" };
            return value >= 0 && value < names.Length ? names[value] : "Okänt";
        }
    }
}
