namespace Obsalin
{
    /// <summary>Column widths of the results grid.</summary>
    public class TabResult
    {
        public int Name { get; set; }
        public int Phone { get; set; }
        public int City { get; set; }
        public int Search { get; set; }
        public int Address { get; set; }
    }
}
