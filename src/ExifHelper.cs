using System;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Imaging;

public static class ExifHelper
{
    /// <summary>
    /// Returnerar råa bytes från EXIF MakerNote (37500)
    /// </summary>
    public static byte[] GetMakerNoteBytes(string filePath)
    {
        // Image.FromFile sits outside the try, so a missing or unreadable file throws to the
        // caller; only errors while reading the properties are caught.
        using (var img = Image.FromFile(filePath))
        {
            try
            {
                // Gå igenom alla PropertyItems
                foreach (PropertyItem pi in img.PropertyItems)
                {
                    // ID:t för MakerNote i EXIF är 0x927C = 37500
                    if (pi.Id == 37500)
                    {
                        var makerBytes = new byte[pi.Len];
                        // Copies exactly Len bytes into a new array that the caller owns.
                        Buffer.BlockCopy(pi.Value, 0, makerBytes, 0, pi.Len);
                        for (int i = 0; i < makerBytes.Length; i++)
                            System.Diagnostics.Debug.WriteLine((char)makerBytes[i]);
                        return makerBytes;
                    }
                }
            }
            catch (Exception ex)
            {
                // After a caught error the method falls through and returns null, the same as when
                // there is no MakerNote.
                Console.WriteLine("Fel vid läsning av MakerNote: " + ex.Message);
            }
        }
        // Om ingen MakerNote hittades
        return null;
    }
}
