/*
 * Decodes keys that pack '!'-separated values into a URL-safe Base64 variant, and reads one value
 * as an Int64. Decode maps the substituted characters back, decodes Base64 as UTF-8 and splits.
 * DecodeByIndex then picks one element and parses it. Failed conversions give 0.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace Quabevik.MelnoRia.Services.Helpers
{
    public static class KeyUtility
    {
        public static Int64 DecodeByIndex(string key, int index)
        {
            Int64 output = 0;
            if (key.CheckNullString())
            {

                string[] arrInfo = Decode(key);

                try
                {
                    int count = arrInfo == null ? 0 : arrInfo.Count();
                    // A negative index passes this check, and its lookup throws. The catch turns
                    // that into 0.
                    if ((count == 0 && index == 0) || count > index)
                    {
                        string info = arrInfo[index];
                        // Parses with the invariant culture, so "42" becomes 42. Non-numeric text
                        // throws and ends as 0.
                        output = (Int64)TypeDescriptor.GetConverter(typeof(Int64)).ConvertFromInvariantString(info);
                    }
                }
                catch
                {
                    output = 0;
                }
            }

            return output;
        }

        public static string[] Decode(string key)
        {
            if (key == null)
            {
                // The one element of this array is null.
                return new string[1];
            }

            // Decode("MSEy") decodes to "1!2" and returns ["1", "2"].
            return getConcatenatedStringFromKey(key).Split(new char[] { '!' });
        }

        private static string getConcatenatedStringFromKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return string.Empty;
            }

            string output;
            // Restores the standard Base64 alphabet before decoding.
            var tempkey = key.Replace("|", "//").Replace("-", "=").Replace("_", "+");

            // Invalid Base64 becomes an empty string, so Decode returns a single empty element.
            try
            {
                var aa = Convert.FromBase64String(tempkey);
                output = Encoding.UTF8.GetString(aa);
            }
            catch (FormatException)
            {
                // not a valid string
                output = string.Empty;
            }
            return output;
        }
    }
}
