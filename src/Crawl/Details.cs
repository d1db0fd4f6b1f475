/*
 * Returns a fresh list of twelve fixed category names on each call, so a caller may change it
 * without affecting others.
 */
using System.Collections.Generic;

namespace Obsalin
{
    public static class Details
    {
        /// <summary>The site's categories for India.</summary>
        public static List<string> IndiaCat()
        {
            return new List<string> { "Agriculture", "Apparel", "Art & Craft", "Automobiles", "Chemicals", "Construction",
                "Consumer Goods", "Electronics", "Food & Beverage", "Machinery", "Plastic", "Textile" };
        }
    }
}
