using System;
using System.Collections.Generic;
using System.Linq;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// Name/value pairs of a URL query, kept in the order they were added.
    /// </summary>
    public class UriQueryCollection : List<KeyValuePair<string, object>>
    {
        public void Add(string name, object value)
        {
            Add(new KeyValuePair<string, object>(name, value));
        }

        /// <summary>
        /// Builds "name=value&amp;..." with both parts escaped; booleans are written in lower case.
        /// </summary>
        public string GenerateQueryString()
        {
            return string.Join("&", this.Select(pair => Uri.EscapeDataString(pair.Key) + "=" + Uri.EscapeDataString(format(pair.Value))));
        }

        private static string format(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            if (value is bool flag)
            {
                return flag ? "true" : "false";
            }

            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
