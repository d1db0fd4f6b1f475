namespace Obsalin
{
    public static class WebSite
    {
        /// <summary>The value of a lead field the site does not give.</summary>
        public const string NotApplicable = "N/A";
    }
}
