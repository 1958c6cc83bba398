using System.Drawing;
using System.Resources;

namespace DupliFinder
{
    /// <summary>
    /// The images of ImageResource.resx, by name.
    /// </summary>
    internal class ImageResource
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on first use and reused by every image property below.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("DupliFinder.ImageResource", typeof(ImageResource).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each property reads the image anew. A name not in ImageResource.resx makes GetObject
        /// return null, and the cast passes that null on.
        /// </summary>
        internal static Bitmap back_icon { get { return (Bitmap)ResourceManager.GetObject("back_icon"); } }
        internal static Bitmap delete { get { return (Bitmap)ResourceManager.GetObject("delete"); } }
        internal static Bitmap mail_alt { get { return (Bitmap)ResourceManager.GetObject("mail_alt"); } }
        internal static Bitmap Pause_icon { get { return (Bitmap)ResourceManager.GetObject("Pause_icon"); } }
        internal static Bitmap Play_icon { get { return (Bitmap)ResourceManager.GetObject("Play_icon"); } }
        internal static Bitmap save1 { get { return (Bitmap)ResourceManager.GetObject("save1"); } }
        internal static Bitmap stop_icon { get { return (Bitmap)ResourceManager.GetObject("stop_icon"); } }
    }
}
