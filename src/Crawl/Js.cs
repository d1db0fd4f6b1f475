using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Obsalin;

namespace SqlService
{
    /// <summary>Extension helpers of the crawl path.</summary>
    public static class Js
    {
        /// <summary>Collapses runs of white space (new lines too) into one space and trims.</summary>
        public static string ReplaceSpace(this string text)
        {
            return Regex.Replace(text, @"\s+", " ").Trim();
        }

        /// <summary>A new array without the item at index (an index outside the array removes nothing).</summary>
        public static string[] RemoveAt(this string[] items, int index)
        {
            return items.Where((x, i) => i != index).ToArray();
        }

        /// <summary>Writes the whole exception (type, message, stack) to the error file.</summary>
        public static Task LogExAsync(this Exception ex)
        {
            return ErrorFile.AddAsync(ex.ToString());
        }

        /// <summary>The innermost exception's type and message, on one line.</summary>
        public static string CatchError(this Exception ex)
        {
            var inner = ex.GetBaseException();
            return $"{inner.GetType().Name}: {inner.Message}".ReplaceSpace();
        }
    }
}
