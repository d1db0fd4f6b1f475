using System;
using System.Linq;

namespace Obsalin
{
    public static class ModifySearchLocation
    {
        /// <summary>The "name location" query as the site's cond value: words URL-escaped, joined by '+'.</summary>
        public static string Replace(string query)
        {
            return string.Join("+", query.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.EscapeDataString));
        }
    }
}
