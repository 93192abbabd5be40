/*
 * Builds two fixed string lists lazily and caches them in static fields, so each property creates
 * its list on first read and returns that same instance afterwards.
 */
using System.Collections.Generic;

namespace Bildspel
{
    internal static class Favitsko
    {
        private static List<string> _platser;

        private static List<string> _arter;

        internal static List<string> Platser
        {
            get
            {
                // The list is created only while the field is null, so every caller gets one
                // shared instance, and changes made through it are seen by all later readers.
                if (_platser == null) _platser = GetPlatser();
                return _platser;
            }
        }


        internal static List<string> Arter
        {
            get
            {
                if (_arter == null) _arter = GetArter();
                return _arter;
            }
        }


        /// <summary>
        /// Each call makes a new list; only the getters cache it.
        /// </summary>
        private static List<string> GetPlatser()
        {
            return new List<string> { "Hemma", "Borta" };
        }

        private static List<string> GetArter()
        {
            return new List<string> { "Anka", "Gås", "Vattenrall" };
        }
    }
}
