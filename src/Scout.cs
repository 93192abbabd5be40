/*
 * Plain record with a time, an ArtID, location, who, comment and picture name.
 */
using System;

namespace Bildspel
{
    public class Scout
    {
        public int Id;
        public DateTime ScoutDT = new DateTime();
        public int ArtID;
        public string Location;
        public string Who;
        public string Comment;
        public string PicName;

    }
}
