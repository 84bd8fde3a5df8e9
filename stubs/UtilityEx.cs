// Stand-in for the host maker's utility library: only the member that the plug-in calls.

using System;

namespace System.UtilityEx
{
    public static class ByteHelper
    {
        /// <summary>
        /// Turns hex text into its bytes, two characters a byte.
        /// </summary>
        public static byte[] HexToBin(string hex)
        {
            return Convert.FromHexString(hex);
        }
    }
}
