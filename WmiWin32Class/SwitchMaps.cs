/*
 * Nine static string-to-integer dictionaries shared across the program as global lookup state.
 */
using System.Collections.Generic;
using System.Management;

class SwitchMaps
{
        /// <summary>
        /// Static fields start null, so a dictionary must be assigned before any lookup, or the
        /// access throws a NullReferenceException.
        /// </summary>
        internal static Dictionary<string, int> SwitchMap0;
        internal static Dictionary<string, int> SwitchMap1;
        internal static Dictionary<string, int> SwitchMap2;
        internal static Dictionary<string, int> SwitchMap3;
        internal static Dictionary<string, int> SwitchMap4;
        internal static Dictionary<string, int> SwitchMap5;
        internal static Dictionary<string, int> SwitchMap6;
        internal static Dictionary<string, int> SwitchMap7;
        internal static Dictionary<string, int> SwitchMap8;
}
