namespace RENMETIX.Milestone.ClientPlugin.Properties
{
    using System.Drawing;

    /// <summary>
    /// The plug-in's images, embedded in the assembly.
    /// </summary>
    internal static class Resources
    {
        private static Image c3IconBlue;

        /// <summary>
        /// The plug-in's icon (a blank placeholder image).
        /// </summary>
        internal static Image C3IconBlue =>
            c3IconBlue ?? (c3IconBlue = Image.FromStream(typeof(Resources).Assembly.GetManifestResourceStream("RENMETIX.Milestone.ClientPlugin.Properties.C3IconBlue.png")));
    }
}
