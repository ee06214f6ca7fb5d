/*
 * Checks strings for hex digits, with an optional exact-length requirement.
 */
using System;
using System.Globalization;

namespace EcrDataCtrl.Job {
    internal static class hexString {
        internal static bool isHexString ( string hexString ) {
            try {
                foreach ( char c in hexString ) {
                    // Any character that is not a hex digit makes the parse throw, and the catch
                    // turns that into false; an empty string passes.
                    Int32.Parse(c.ToString(), System.Globalization.NumberStyles.HexNumber);
                }
                return true;
            }
            catch {
                return false;
            }
        }

        public static bool isValid(int effectiveLength, string hexString) {
            // A length of 0 turns the length check off; isValid(4,"1A2") returns false.
            return ( effectiveLength == 0 || effectiveLength == hexString.Length ) && isHexString ( hexString );
        }
    }
}
