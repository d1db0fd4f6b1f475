/*
 * Maps a category name to its fixed sub-categories, returning a new list on each call; a category
 * without an entry, such as "Apparel", maps to a one-item list of itself.
 */
using System.Collections.Generic;

namespace Obsalin
{
    public static class DetailsCatIn
    {
        static readonly Dictionary<string, string[]> SubCategories = new Dictionary<string, string[]>
        {
            { "Agriculture", new[] { "Rice", "Grains", "Spices", "Tea", "Seeds" } },
            { "Food & Beverage", new[] { "Snacks", "Beverages", "Pickles" } },
            { "Textile", new[] { "Fabrics", "Sarees" } }
        };

        /// <summary>The category's sub-categories (a category without any is itself).</summary>
        public static List<string> Com(string category)
        {
            // The lookup is case-sensitive, so "textile" returns ["textile"], not the two fabric
            // entries.
            return new List<string>(SubCategories.TryGetValue(category, out var items) ? items : new[] { category });
        }
    }
}
