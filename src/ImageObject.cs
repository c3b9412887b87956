using System.Drawing;

namespace ElreNor
{
    /// <summary>
    /// Loads the art embedded in this assembly.
    /// </summary>
    public static class ImageObject
    {
        /// <summary>
        /// Reads the embedded resource of the given manifest name as a bitmap. The stream stays
        /// open, as GDI+ needs it for the bitmap's lifetime.
        /// </summary>
        /// <param name="name">Manifest name, such as ElreNor.Image.FormCtrlImg.BarrePanel.png</param>
        public static Bitmap GetResBitmap(string name)
        {
            return new Bitmap(typeof(ImageObject).Assembly.GetManifestResourceStream(name));
        }
    }
}
