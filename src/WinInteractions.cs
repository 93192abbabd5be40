using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;

namespace Bildspel
{
    /// <summary>
    /// Everything that talks to Windows: the registry (own picture info, the program's
    /// registrations), Explorer, the idle time and the recycle bin.
    /// </summary>
    internal static class WinInteractions
    {
        private const string programKey = @"Software\Bildspel";
        /// <summary>
        /// One subkey per picture name holds the name-only info; its subkeys, named by photo date,
        /// hold the name + date info. Values Motiv, Plats and Beskrivning (one string per line).
        /// </summary>
        private const string bilddataKey = programKey + @"\Bilddata";
        private const string regHeader = "Windows Registry Editor Version 5.00";

        /// <summary>
        /// One stored entry: picture name, photo date ("" for the name-only entry) and its info,
        /// with Besk's lines joined by newlines.
        /// </summary>
        internal class Registerdata
        {
            internal string Key_Namn = "";
            internal string Key_Datum = "";
            internal string Motiv = "";
            internal string Plats = "";
            internal string Besk = "";
        }

        #region Bilddata

        /// <summary>
        /// The key is the picture's name alone, so the info follows the picture when it is moved.
        /// Both separators are cut, since paths typed in the copy window may hold either.
        /// </summary>
        private static string GetNamn(string file)
        {
            return file.Substring(file.LastIndexOfAny(new[] { '\\', '/' }) + 1);
        }

        private static string GetKeyPath(string file, string datum)
        {
            string key = bilddataKey + @"\" + GetNamn(file);
            if (!string.IsNullOrEmpty(datum))
                key += @"\" + datum;
            return key;
        }

        /// <summary>
        /// Looks up the name + date entry first, then the name-only entry. An empty datum asks for
        /// the name-only entry. Nothing found gives "" and an empty array.
        /// </summary>
        internal static void GetBilddata(string file, string datum, out string motiv, out string plats, out string[] beskrivning)
        {
            motiv = "";
            plats = "";
            beskrivning = new string[0];
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(GetKeyPath(file, datum)))
            {
                if (ReadBilddata(key, ref motiv, ref plats, ref beskrivning) || string.IsNullOrEmpty(datum))
                    return;
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(GetKeyPath(file, "")))
                ReadBilddata(key, ref motiv, ref plats, ref beskrivning);
        }

        private static bool ReadBilddata(RegistryKey key, ref string motiv, ref string plats, ref string[] beskrivning)
        {
            if (key == null || key.GetValue("Motiv") == null)
                return false;
            motiv = (string)key.GetValue("Motiv", "");
            plats = (string)key.GetValue("Plats", "");
            object besk = key.GetValue("Beskrivning");
            beskrivning = besk as string[] ?? ((string)besk ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            return true;
        }

        /// <summary>
        /// Stores the info under the picture's name, and under its photo date too unless datum is
        /// empty (info tied to the name).
        /// </summary>
        internal static void SetBilddata(string file, string datum, string motiv, string plats, string[] beskrivning)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GetKeyPath(file, datum)))
            {
                key.SetValue("Motiv", motiv ?? "");
                key.SetValue("Plats", plats ?? "");
                key.SetValue("Beskrivning", beskrivning ?? new string[0], RegistryValueKind.MultiString);
            }
        }

        /// <summary>
        /// Removes the entry for the name and date; with an empty datum, the name-only info.
        /// </summary>
        internal static void DeleteBilddata(string file, string datum)
        {
            if (!string.IsNullOrEmpty(datum))
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(GetKeyPath(file, ""), true))
                    key?.DeleteSubKeyTree(datum, false);
                return;
            }
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(GetKeyPath(file, ""), true))
            {
                if (key == null)
                    return;
                foreach (string name in new[] { "Motiv", "Plats", "Beskrivning" })
                    key.DeleteValue(name, false);
            }
        }

        /// <summary>
        /// Every stored entry, name-only entries before the dated ones of the same name.
        /// </summary>
        internal static List<Registerdata> GetRegInfo()
        {
            List<Registerdata> result = new List<Registerdata>();
            using (RegistryKey root = Registry.CurrentUser.OpenSubKey(bilddataKey))
            {
                if (root == null)
                    return result;
                foreach (string namn in root.GetSubKeyNames())
                {
                    using (RegistryKey nameKey = root.OpenSubKey(namn))
                    foreach (string datum in new[] { "" }.Concat(nameKey.GetSubKeyNames()))
                    {
                        string motiv = "", plats = "";
                        string[] besk = null;
                        using (RegistryKey dateKey = datum == "" ? null : nameKey.OpenSubKey(datum))
                            if (ReadBilddata(dateKey ?? nameKey, ref motiv, ref plats, ref besk))
                                result.Add(new Registerdata() { Key_Namn = namn, Key_Datum = datum, Motiv = motiv, Plats = plats, Besk = string.Join("\n", besk) });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes every stored entry as a .reg file that regedit can import: UTF-16 text, strings
        /// quoted with \ and " escaped, Beskrivning as REG_MULTI_SZ (hex(7), UTF-16 with a null after
        /// each line and one at the end).
        /// </summary>
        internal static void ExportBilddata(string file)
        {
            StringBuilder sb = new StringBuilder(regHeader + "\r\n\r\n");
            foreach (Registerdata r in GetRegInfo())
            {
                sb.Append("[HKEY_CURRENT_USER\\" + GetKeyPath(r.Key_Namn, r.Key_Datum) + "]\r\n");
                sb.Append("\"Motiv\"=\"" + EscapeRegString(r.Motiv) + "\"\r\n");
                sb.Append("\"Plats\"=\"" + EscapeRegString(r.Plats) + "\"\r\n");
                byte[] bytes = Encoding.Unicode.GetBytes(string.Concat(r.Besk.Split('\n').Select(l => l + "\0")) + "\0");
                sb.Append("\"Beskrivning\"=hex(7):" + string.Join(",", bytes.Select(b => b.ToString("x2"))) + "\r\n\r\n");
            }
            File.WriteAllText(file, sb.ToString(), Encoding.Unicode);
        }

        private static string EscapeRegString(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Reads a .reg file of picture info back into entries. Keys outside the picture info and
        /// unknown values are passed over; a line ending in \ goes on on the next line.
        /// </summary>
        internal static List<Registerdata> ParseRegFile(string file)
        {
            List<Registerdata> result = new List<Registerdata>();
            string prefix = "[HKEY_CURRENT_USER\\" + bilddataKey + "\\";
            Registerdata current = null;
            string[] lines = File.ReadAllText(file).Replace("\\\r\n", "").Replace("\\\n", "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.StartsWith("["))
                {
                    current = null;
                    if (!line.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) || !line.EndsWith("]"))
                        continue;
                    string[] parts = line.Substring(prefix.Length, line.Length - prefix.Length - 1).Split('\\');
                    current = new Registerdata() { Key_Namn = parts[0], Key_Datum = parts.Length > 1 ? parts[1] : "" };
                    result.Add(current);
                }
                else if (current != null && line.StartsWith("\"") && line.Contains("="))
                {
                    int eq = line.IndexOf("\"=") + 1;
                    string name = line.Substring(1, eq - 2);
                    string value = line.Substring(eq + 1);
                    if (value.StartsWith("hex(7):"))
                    {
                        byte[] bytes = value.Substring(7).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(b => Convert.ToByte(b.Trim(), 16)).ToArray();
                        value = Encoding.Unicode.GetString(bytes).TrimEnd('\0').Replace("\0", "\n");
                    }
                    else if (value.StartsWith("\"") && value.EndsWith("\""))
                        value = value.Substring(1, value.Length - 2).Replace("\\\"", "\"").Replace("\\\\", "\\");
                    if (name == "Motiv")
                        current.Motiv = value;
                    else if (name == "Plats")
                        current.Plats = value;
                    else if (name == "Beskrivning")
                        current.Besk = value;
                }
            }
            return result;
        }

        /// <summary>
        /// [file name, date or ""] for each stored entry whose chosen fields (Conf.searchRegMotiv,
        /// searchRegPlats, searchRegBeskrivning) contain one of the phrases, with case as
        /// Conf.matchCase says. Nothing when Conf.searchRegistry is off.
        /// </summary>
        /// <param name="medDatum">Take the entries tied to name and date</param>
        /// <param name="utanDatum">Take the entries tied to the name only</param>
        /// <param name="helaFaltet">The phrase must be the whole field, not a part of it</param>
        internal static List<string[]> GetImageIdentifications(List<string> search, bool medDatum, bool utanDatum, bool helaFaltet)
        {
            List<string[]> result = new List<string[]>();
            if (!Conf.searchRegistry)
                return result;
            StringComparison comparison = Conf.matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            List<string> frases = search.Where(s => !string.IsNullOrEmpty(s)).ToList();
            foreach (Registerdata r in GetRegInfo())
            {
                if ((r.Key_Datum == "" && !utanDatum) || (r.Key_Datum != "" && !medDatum))
                    continue;
                List<string> fields = new List<string>();
                if (Conf.searchRegMotiv) fields.Add(r.Motiv);
                if (Conf.searchRegPlats) fields.Add(r.Plats);
                if (Conf.searchRegBeskrivning) fields.Add(r.Besk);
                if (fields.Any(f => frases.Any(s => helaFaltet ? string.Equals(f, s, comparison) : f.IndexOf(s, comparison) >= 0)))
                    result.Add(new string[] { r.Key_Namn, r.Key_Datum });
            }
            return result;
        }

        /// <summary>
        /// The picture's EXIF DateTimeOriginal as the date text of its info key, "" when it has
        /// none or cannot be read.
        /// </summary>
        internal static string GetFotodatum(string path)
        {
            try
            {
                using (Image image = Image.FromFile(path))
                {
                    PropertyItem prop = image.PropertyItems.FirstOrDefault(p => p.Id == 0x9003);
                    if (prop != null && DateTime.TryParseExact(Encoding.ASCII.GetString(prop.Value).TrimEnd('\0'), "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime datum))
                        return datum.ToString();
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// Reads a date such as the shell's "2024-05-03 14:22", which may carry invisible direction
        /// marks: every character that is not a digit, white space or one of the separators is
        /// dropped, and the numbers are year, month, day, hour, minute and second. null when it
        /// does not make a date.
        /// </summary>
        internal static DateTime? ParseDateTime(string text, params char[] separators)
        {
            if (text == null)
                return null;
            string clean = new string(text.Where(c => char.IsDigit(c) || char.IsWhiteSpace(c) || separators.Contains(c)).ToArray());
            string[] parts = clean.Split(separators.Concat(new[] { ' ', '\t' }).ToArray(), StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 3 || parts.Length > 6)
                return null;
            int[] n = new int[6];
            for (int i = 0; i < parts.Length; i++)
                if (!int.TryParse(parts[i], out n[i]))
                    return null;
            try
            {
                return new DateTime(n[0], n[1], n[2], n[3], n[4], n[5]);
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }

        #endregion

        #region Windows

        internal static string GetWindowsUser()
        {
            return Environment.UserName;
        }

        /// <summary>
        /// The maker's upload account, "" when it is not in the registry.
        /// </summary>
        internal static string GetGHFTPUser()
        {
            return (string)Registry.GetValue(@"HKEY_CURRENT_USER\" + programKey, "GHFTPUser", "") ?? "";
        }

        internal static string GetFTPPass()
        {
            return (string)Registry.GetValue(@"HKEY_CURRENT_USER\" + programKey, "FTPPass", "") ?? "";
        }

        /// <summary>
        /// Explorer with the file selected, or the folder opened.
        /// </summary>
        internal static void OpenInExplorer(string path)
        {
            if (File.Exists(path))
                Process.Start("explorer.exe", "/select,\"" + path + "\"");
            else
                Process.Start("explorer.exe", "\"" + path + "\"");
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }

        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        // "kernel32" without ".dll": Mono's own configuration maps kernel32.dll into the runtime.
        [DllImport("kernel32")]
        private static extern uint GetTickCount();

        [DllImport("kernel32")]
        private static extern uint SetThreadExecutionState(uint esFlags);

        /// <summary>
        /// Seconds since the last input from keyboard or mouse.
        /// </summary>
        internal static uint Screensaver()
        {
            LASTINPUTINFO info = new LASTINPUTINFO();
            info.cbSize = (uint)Marshal.SizeOf(info);
            if (!GetLastInputInfo(ref info))
                return 0;
            return (GetTickCount() - info.dwTime) / 1000;
        }

        /// <summary>
        /// Keeps the screen and the system awake for as long as the program runs.
        /// </summary>
        internal static void KeepScreenActive()
        {
            const uint ES_CONTINUOUS = 0x80000000, ES_SYSTEM_REQUIRED = 0x1, ES_DISPLAY_REQUIRED = 0x2;
            SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED);
        }

        /// <summary>
        /// Starts the program with "auto" at every logon (HKEY_LOCAL_MACHINE's Run key).
        /// </summary>
        internal static bool CreateAutostartShortcut()
        {
            return TryRegister("autostart", () =>
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                    key.SetValue("Bildspel", "\"" + RT.ExecutablePath + "\" auto");
            });
        }

        /// <summary>
        /// Registers the URL scheme bildspel: so that such a link starts the program with the URL.
        /// </summary>
        internal static bool AddRegistryStartProgramByUrl()
        {
            return TryRegister("Bildspel:-URLer", () =>
            {
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey("bildspel"))
                {
                    key.SetValue("", "URL:Bildspel");
                    key.SetValue("URL Protocol", "");
                    using (RegistryKey command = key.CreateSubKey(@"shell\open\command"))
                        command.SetValue("", "\"" + RT.ExecutablePath + "\" \"%1\"");
                }
            });
        }

        /// <summary>
        /// A right-click entry on folders that starts the slideshow in the folder.
        /// </summary>
        internal static bool AddToFolderContextMenu()
        {
            return TryRegister("högerklicksmenyer", () =>
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Classes\Directory\shell\Bildspel"))
                {
                    key.SetValue("", "Öppna i Bildspel");
                    using (RegistryKey command = key.CreateSubKey("command"))
                        command.SetValue("", "\"" + RT.ExecutablePath + "\" \"%1\"");
                }
            });
        }

        private static bool TryRegister(string what, Action register)
        {
            try
            {
                register();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kunde inte lägga till " + what + ".\n" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Moves the folder to the recycle bin.
        /// </summary>
        internal static void DeleteDirectory(string path)
        {
            FileSystem.DeleteDirectory(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
        }

        #endregion
    }
}
