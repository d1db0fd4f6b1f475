namespace Obsalin
{
    public static class DetailsNameIn
    {
        /// <summary>The search names, joined by '|': "" for all India, "Global" for a chosen state or city.</summary>
        public static string Com(string scope)
        {
            return scope == "" ? "Spices Exporters|Rice Exporters|Tea Exporters" : "Rice Exporters|Grain Suppliers";
        }
    }
}
