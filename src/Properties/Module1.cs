namespace Obsalin.ExportersindiaCom.Properties
{
    /// <summary>
    /// The code hides some of its own strings behind this call. Nothing is decoded here:
    /// the text is handed back as it was given.
    /// </summary>
    public static class Module1
    {
        public static string SERT(string text, int key) => text;
    }

    /// <summary>As Module1: hands back what it is given, decodes nothing.</summary>
    public static class Encryption
    {
        public static string SERT(string text) => text;
    }
}
