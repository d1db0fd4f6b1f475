/*
 * A string dictionary whose Add returns itself for chaining and overwrites a repeated key instead
 * of throwing.
 */
using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>Named setting values, built fluently.</summary>
    public class VDataTable : Dictionary<string, string>
    {
        public new VDataTable Add(string key, string value)
        {
            this[key] = value;
            return this;
        }
    }
}
