/*
 * Plain record of a species with name, Latin name and category ID.
 */
using System.Windows.Forms;

namespace Bildspel
{
    public class Species
    {
        public int ID;
        public string Name;
        public string LatinName;
        /// <summary>
        /// Category ID
        /// </summary>
        public int CatId;

    }
}
