/*
 * Holds one species note as plain string fields and keeps all notes in the shared list Arter.
 * LasInArtinfo fills Arter by walking the note folder and its subfolders, turning each .txt file
 * into a note by finding bracketed headers. SkrivArtinfo writes a note back in the same
 * header-then-value layout, so a saved file can be read again. A note remembers the file it came
 * from, so later saves overwrite that file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Bildspel.Taxonomi
{
    internal class Artinfo
    {
        internal string SvensktNamn = "";
        internal string VetenskapligtNamn = "";
        internal string TaxonId = "";
        internal string SeasonStart = "";
        internal string SeasonEnd = "";
        internal string Habitat = "";
        internal string Utseende = "";        
        internal string Liv = "";
        internal string Forvaxling = "";
        internal string Fritext = "";
        /// <summary>
        /// Empty until the note is read from or first written to a file; once set it stays, so
        /// changing the names later does not rename the file.
        /// </summary>
        private string filepath = "";

        /// <summary>
        /// Filled by LasInArtinfo and by the edit window when a new note is saved; the code here
        /// only appends to it.
        /// </summary>
        internal static List<Artinfo> Arter = new List<Artinfo>();

        /// <summary>
        /// Joins the non-empty names with " - " and ends with the taxon ID and ".txt"; for example
        /// "Kråka", "Corvus cornix" and "100" give "Kråka - Corvus cornix - 100.txt", while only
        /// the Swedish name "Kråka" gives "Kråka - .txt".
        /// </summary>
        private string CreateFilename()
        {
            string filename = SvensktNamn;
            if (SvensktNamn != "" && VetenskapligtNamn != "")
                filename += " - ";
            filename += VetenskapligtNamn;
            if (filename != "")
                filename += " - ";
            filename += TaxonId + ".txt";
            return filename;
        }

        internal void SkrivArtinfo()
        {
            if (filepath == "")
                filepath = Conf.alArtlistDirectory + @"\" + CreateFilename();

            // Each header sits on its own line with the value below; on reading, a value line
            // beginning with "[" ends the field, and one beginning with "//" comes back empty.
            string cr = Environment.NewLine;
            string result = "[Svenskt namn]" + cr + SvensktNamn + cr;
            result += "[Vetenskapligt namn]" + cr + VetenskapligtNamn + cr;
            result += "[TaxonId]" + cr + TaxonId + cr;
            result += "[Säsongsstart]" + cr + SeasonStart + cr;
            result += "[Säsongsslut]" + cr + SeasonEnd + cr;
            result += "[Habitat]" + cr + Habitat + cr;
            result += "[Utseende]" + cr + Utseende + cr;            
            result += "[Liv]" + cr + Liv + cr;
            result += "[Förväxling]" + cr + Forvaxling + cr;
            result += "[Fritext]" + cr + Fritext + cr;

            System.IO.File.WriteAllText(filepath, result);
        }

        private static void ReadArtfiler(string dir)
        {
            // Files are read before subfolders, so notes in the top folder come first in Arter;
            // the extension is lowercased, so ".TXT" also counts.
            foreach (string file in Directory.GetFiles(dir))
            {
                if (Path.GetExtension(file).ToLower() != ".txt")
                {
                    continue;
                }
                // A line that begins with "//" is a comment and is emptied before parsing. A value
                // or URL containing "//" further on is kept.
                string[] lines = File.ReadAllLines(file).ToArray();
                // Remove cuts at the first "//" of the untrimmed line, so leading spaces stay and
                // the line counts as blank below.
                for (int a = 0; a < lines.Length; a++)
                    if (lines[a].TrimStart().StartsWith("//"))
                        lines[a] = lines[a].Remove(lines[a].IndexOf("//"));

                Artinfo artinfo = new Artinfo
                {
                    filepath = file
                };
                // A field is read from the line right after its header; the multi-line fields run
                // on to the next header. Headers match case-insensitively and in any order; an
                // empty or missing value leaves the field at "".
                Func<int, string> text = i => string.Join(Environment.NewLine, lines.Skip(i + 1).TakeWhile(l => !l.StartsWith("[")));
                // The loop stops one short of the end because every match reads lines[i + 1], so a
                // header on the last line is ignored; i++ skips the value line, and the further
                // lines of a multi-line value never start with "[", so none of them matches a
                // header.
                for (int i = 0; i < lines.Length - 1; i++)
                {
                    if (lines[i].ToLower().StartsWith("[svenskt namn]") && !lines[i + 1].StartsWith("[") && lines[i + 1].Trim() != "")
                    {
                        artinfo.SvensktNamn = lines[i + 1];
                        i++;
                    }
                    else if (lines[i].ToLower().StartsWith("[vetenskapligt namn]") && !lines[i + 1].StartsWith("[") && lines[i + 1].Trim() != "")
                    {
                        artinfo.VetenskapligtNamn = lines[i + 1];
                        i++;
                    }
                    else if (lines[i].ToLower().StartsWith("[taxonid]") && !lines[i + 1].StartsWith("[") && lines[i + 1].Trim() != "")
                    {
                        artinfo.TaxonId = lines[i + 1];
                        i++;
                    }
                    else if (lines[i].ToLower().StartsWith("[säsongsstart]") && !lines[i + 1].StartsWith("[") && lines[i + 1].Trim() != "")
                    {
                        artinfo.SeasonStart = lines[i + 1];
                        i++;
                    }
                    else if (lines[i].ToLower().StartsWith("[säsongsslut]") && !lines[i + 1].StartsWith("[") && lines[i + 1].Trim() != "")
                    {
                        artinfo.SeasonEnd = lines[i + 1];
                        i++;
                    }
                    else if (lines[i].ToLower().StartsWith("[habitat]") && !lines[i + 1].StartsWith("[") && lines[i + 1].Trim() != "")
                    {
                        // The test above still requires the first value line to be non-blank, so a
                        // field whose text starts with a blank line stays "".
                        artinfo.Habitat = text(i);
                        i++;
                    }
                    else if (lines[i].ToLower().StartsWith("[utseende]") && !lines[i + 1].StartsWith("[") && lines[i + 1].Trim() != "")
                    {
                        artinfo.Utseende = text(i);
                        i++;
                    }                    
                    else if (lines[i].ToLower().StartsWith("[liv]") && !lines[i + 1].StartsWith("[") && lines[i + 1].Trim() != "")
                    {
                        artinfo.Liv = text(i);
                        i++;
                    }
                    else if (lines[i].ToLower().StartsWith("[förväxling]") && !lines[i + 1].StartsWith("[") && lines[i + 1].Trim() != "")
                    {
                        artinfo.Forvaxling = text(i);
                        i++;
                    }
                    else if (lines[i].ToLower().StartsWith("[fritext]") && !lines[i + 1].StartsWith("[") && lines[i + 1].Trim() != "")
                    {
                        artinfo.Fritext = text(i);
                        i++;
                    }
                }
                // The note is added even if no header matched, so each .txt file gives one entry.
                Arter.Add(artinfo);
            }
            foreach (string subdir in Directory.GetDirectories(dir))
                ReadArtfiler(subdir);
        }

        internal static void LasInArtinfo()
        {
            // A missing folder is created and nothing is read; Arter is not cleared, so a second
            // call appends the notes again.
            if (!Directory.Exists(Conf.alArtlistDirectory))
                Directory.CreateDirectory(Conf.alArtlistDirectory);
            else
                ReadArtfiler(Conf.alArtlistDirectory);
        }
    }
}
