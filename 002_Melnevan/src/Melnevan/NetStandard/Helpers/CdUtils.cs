/*
 * Static helpers that decode base64 text into bytes and build short random identifiers from a new
 * GUID.
 */
using System;
namespace Melnevan.NetStandard.Helpers
{
    public class CdUtils
    {
        public static byte[] Base64ToByteArray(string base64)
        {
            try
            {
                // Text containing "base64" is treated as a data URL. For example,
                // "data:image/png;base64,AAAA" decodes only "AAAA", the part after the first
                // comma.
                if (string.IsNullOrEmpty(base64)) return null;
                else if (base64.Contains("base64")) return Convert.FromBase64String(base64.Split(',')[1]);
                else return Convert.FromBase64String(base64);
            }
            catch (Exception)
            {
                // Any decoding failure returns null, the same result as null or empty input.
                return null;
            }
        }

        public static string GenerateWebGuid()
        {
            // A GUID's 16 bytes give 24 base64 characters ending in "==". After "=", "+" and "/"
            // are removed, at most 22 characters remain, and they are uppercased.
            return Convert.ToBase64String(Guid.NewGuid().ToByteArray()).Replace("=", "").Replace("+", "").Replace("/", "").ToUpper();
        }

        public static string GenerateShortGuid()
        {
            // Takes the six characters at positions 1 to 6 of that string.
            return GenerateWebGuid().Substring(1, 6);
        }
    }
}
