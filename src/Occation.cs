/*
 * Plain record with an Id, location, qualifier, from–to times, who and a comment.
 */
using System;

namespace Bildspel
{
    public class Occation
    {
        public int Id;
        public string Location;
        public string Qualifier;
        public DateTime FromDT;
        public DateTime ToDT;
        public string Who;
        public string Comment;

    }
}
