/*
 * Loads species lists from CSV files in a Taxa folder beside the executable into the static
 * Taxonomi dictionary, keyed by a group name, and looks species up in it by name. GetTaxonId
 * compares whole names taken from a picture's folder, file name and metadata; GetTaxaOchVetenskap
 * looks for a name contained in a file name, its metadata, a folder name or plain text. Both stop
 * at the first entry found, in dictionary order and then list order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Bildspel.Taxonomi
{
    internal class Art
    {
        internal string SvensktNamn = "";
        internal string VetenskapligtNamn = "";
        internal string TaxonId = "";
        internal string Taxafilnamn = "";

        /// <summary>
        /// Maps each group name from Taxar.csv to the species read from that group's file; cleared
        /// and refilled by UpdateTaxonomi.
        /// </summary>
        internal static Dictionary<string, List<Art>> Taxonomi = new Dictionary<string, List<Art>>();

        internal static EventHandler TaxonomiUpdated;

        /// <summary>
        /// Reloads the files before notifying, so handlers of TaxonomiUpdated see the new data.
        /// </summary>
        internal static void RaiseUpdateTaxonomi()
        {
            UpdateTaxonomi();
            if (TaxonomiUpdated != null)
                TaxonomiUpdated(new object(), new EventArgs());
        }

        internal static void UpdateTaxonomi()
        {
            // Cleared first, so a missing Taxar.csv leaves the dictionary empty rather than stale.
            Taxonomi.Clear();
            string directory = Path.GetDirectoryName(RT.ExecutablePath) + "\\Taxa\\";
            if (!File.Exists(directory + "Taxar.csv"))
                return;
            string[] taxonomiLines = File.ReadAllLines(directory + "Taxar.csv");
            string[] lineParts;
            string[] lines;
            string[] taxonParts;
            const int TaxonId = 0; const int VetenskapligtNamn = 1; const int SvensktNamn = 2;

            for (int i = 0; i < taxonomiLines.Length; i++)
            {
                // Each line of Taxar.csv is "file;group", the file relative to the Taxa folder. A
                // group name repeated on two lines throws, since Dictionary.Add refuses a
                // duplicate key.
                lineParts = taxonomiLines[i].Split(';');
                lines = File.ReadAllLines(directory + lineParts[0]);
                Taxonomi.Add(lineParts[1], new List<Art>());
                for (int j = 0; j < lines.Length; j++)
                {
                    // Species lines are "id;scientific name;Swedish name", with missing trailing
                    // fields left empty; lines starting with "//" and any line containing "Taxon
                    // id", taken as a header, are skipped.
                    if (lines[j].StartsWith("//"))
                        continue;
                    if (lines[j].Contains("Taxon id"))
                        continue;
                    taxonParts = lines[j].Split(';');
                    Art art = new Art() { TaxonId = taxonParts[TaxonId] };
                    if (taxonParts.Length > 1)
                        art.VetenskapligtNamn = taxonParts[VetenskapligtNamn];
                    if (taxonParts.Length > 2)
                        art.SvensktNamn = taxonParts[SvensktNamn];
                    Taxonomi[lineParts[1]].Add(art);
                }
            }
        }


        internal static string GetTaxonId(string filepath, string filedate, out string vetenskapligtNamn, out string svensktnamn)
        {
            // The taxonomy is loaded on first use here, which GetTaxaOchVetenskap does not do.
            if (Taxonomi.Count == 0)
                UpdateTaxonomi();
            string test;
            List<string> andraMojligheter = new List<string>();
            test = Path.GetDirectoryName(filepath);
            // Candidates in order: the folder's own name, the file name (split at commas and
            // hyphens only if it holds a comma), and the first out value of
            // WinInteractions.GetBilddata split the same way. Example: "D:\Foto\Gräsand, hane.jpg"
            // gives "Foto", "Gräsand" and " hane".
            test = test.Substring(test.LastIndexOfAny(RT.PathSeparators) + 1);
            andraMojligheter.Add(test);

            test = Path.GetFileNameWithoutExtension(filepath);
            if (test.Contains(','))
            {
                andraMojligheter.AddRange(test.Split(new string[] { ",", "-" }, System.StringSplitOptions.RemoveEmptyEntries));
            }
            else if (test != "")
                andraMojligheter.Add(test);

            string ttmp; string[] ätmp;
            WinInteractions.GetBilddata(filepath, filedate, out test, out ttmp, out ätmp);

            if (test.Contains(','))
            {
                andraMojligheter.AddRange(test.Split(new string[] { ",", "-" }, System.StringSplitOptions.RemoveEmptyEntries));
            }
            else if (test != "")
                andraMojligheter.Add(test);

            // A candidate matches only when, trimmed and lower-cased, it equals a whole Swedish or
            // scientific name; the outer loops run over species, so the first species matching any
            // candidate wins, not the first candidate.
            foreach (KeyValuePair<string, List<Art>> kv in Taxonomi)
            {
                for (int j = 0; j < kv.Value.Count; j++)
                {
                    for (int i = 0; i < andraMojligheter.Count; i++)
                    {
                        if (andraMojligheter[i].Trim().ToLower() == kv.Value[j].SvensktNamn.ToLower())
                        {
                            vetenskapligtNamn = kv.Value[j].VetenskapligtNamn;
                            svensktnamn = kv.Value[j].SvensktNamn;
                            return kv.Value[j].TaxonId;
                        }
                        else if (andraMojligheter[i].Trim().ToLower() == kv.Value[j].VetenskapligtNamn.ToLower())
                        {
                            vetenskapligtNamn = kv.Value[j].VetenskapligtNamn;
                            svensktnamn = kv.Value[j].SvensktNamn;
                            return kv.Value[j].TaxonId;
                        }
                    }
                }
            }
            // Nothing matched: both names and the returned id are empty.
            vetenskapligtNamn = ""; svensktnamn = "";
            return "";
        }

        /// <summary>
        /// Unlike GetTaxonId it does not load Art.Taxonomi, so while that is empty both out values
        /// stay empty. Matching is by containment: an entry's scientific name, then its Swedish
        /// name, anywhere in the lower-cased text. Example: "IMG 12 gräsand hane" contains
        /// "gräsand".
        /// </summary>
        internal static void GetTaxaOchVetenskap(string nyckel, out string taxonId, out string vetNamn)
        {
            taxonId = "";
            vetNamn = "";
            string filename;

            // Kollar efter om den bestämda nyckeln är i en fil.
            if(File.Exists(nyckel))
            {
                // Kollar i filnamn efter taxonId
                filename = Path.GetFileNameWithoutExtension(nyckel);
                foreach (KeyValuePair<string, List<Art>> kv in Art.Taxonomi)
                {
                    for (int i = 0; i < kv.Value.Count; i++)
                    {
                        if (kv.Value[i].VetenskapligtNamn != "" && filename.Trim().ToLower().Contains(kv.Value[i].VetenskapligtNamn.ToLower()))
                        {
                            vetNamn = kv.Value[i].VetenskapligtNamn;
                            taxonId = kv.Value[i].TaxonId;
                            return;
                        }
                        else if (kv.Value[i].SvensktNamn != "" && filename.Trim().ToLower().Contains(kv.Value[i].SvensktNamn.ToLower()))
                        {
                            vetNamn = kv.Value[i].VetenskapligtNamn;
                            taxonId = kv.Value[i].TaxonId;
                            return;
                        }
                    }
                }
                // Hämtar bilddata från fotot och kollar dessa.
                string svn, vtn; string[] and;
                // With no name found in the file name, the first out value of GetBilddata, read
                // with the photo date, becomes the text searched by the loop below.
                WinInteractions.GetBilddata(nyckel, WinInteractions.GetFotodatum(nyckel), out vtn, out svn, out and);
                filename = vtn;
            }
            else if (Directory.Exists(nyckel))
            {
                // Om det är en mapp tar vi bort mappsökvägen och har kvar bara namnet. 
                filename = nyckel.Substring(nyckel.LastIndexOfAny(RT.PathSeparators) + 1);
            }
            else
            {
                filename = nyckel;
            }
            foreach (KeyValuePair<string, List<Art>> kv in Art.Taxonomi)
            {
                for (int i = 0; i < kv.Value.Count; i++)
                {
                    // An empty name is contained in every string, so an entry with that field
                    // empty is passed over.
                    if (kv.Value[i].VetenskapligtNamn != "" && filename.Trim().ToLower().Contains(kv.Value[i].VetenskapligtNamn.ToLower()))
                    {
                        vetNamn = kv.Value[i].VetenskapligtNamn;
                        taxonId = kv.Value[i].TaxonId;
                        return;
                    }
                    else if (kv.Value[i].SvensktNamn != "" && filename.Trim().ToLower().Contains(kv.Value[i].SvensktNamn.ToLower()))
                    {
                        vetNamn = kv.Value[i].VetenskapligtNamn;
                        taxonId = kv.Value[i].TaxonId;
                        return;
                    }
                }
            }
        }
    }
} // End namespace
