/*
 * Gives the window icon by building a new Icon from the assembly's embedded resource stream each
 * time it is read.
 */
using System.Drawing;

namespace Obsalin.Properties
{
    public static class Resources
    {
        /// <summary>The form's icon: a blank placeholder (Properties/icons8_google_65.ico).</summary>
        public static Icon icons8_google_65 =>
            new Icon(typeof(Resources).Assembly.GetManifestResourceStream("Obsalin.ExportersindiaCom.Properties.icons8_google_65.ico"));
    }
}
