namespace Obsalin
{
    public static class ConstantNames
    {
        /// <summary>The project the crawl path stores its website settings and leads under.</summary>
        public const string Project = "ExportersindiaCom";
    }
}
