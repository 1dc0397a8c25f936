/*
 * The images embedded in telvevik.controls: the eight border pieces MxPanel draws. Each is read
 * from the assembly once and kept.
 */
using System.Collections.Generic;
using System.Drawing;

namespace telvevik.controls.Properties
{
    internal static class Resources
    {
        /// <summary>
        /// Keyed by piece name; the same Bitmap instance goes to every caller for the life of the
        /// process, so disposing one breaks every later use of it.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();

        private static Bitmap Get(string name)
        {
            // The lock makes concurrent first requests for a piece load it only once.
            lock (images)
            {
                Bitmap image;
                if (!images.TryGetValue(name, out image))
                {
                    // Example: "topLeft" reads "telvevik.controls.Properties.topLeft.png". A
                    // missing resource gives a null stream, the Bitmap constructor throws, and
                    // nothing is cached. The stream is left open, which GDI+ needs for the
                    // bitmap's lifetime.
                    image = new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("telvevik.controls.Properties." + name + ".png"));
                    images[name] = image;
                }
                return image;
            }
        }

        internal static Bitmap left { get { return Get("left"); } }
        internal static Bitmap right { get { return Get("right"); } }
        internal static Bitmap top { get { return Get("top"); } }
        internal static Bitmap bottom { get { return Get("bottom"); } }
        internal static Bitmap topLeft { get { return Get("topLeft"); } }
        internal static Bitmap topRight { get { return Get("topRight"); } }
        internal static Bitmap bottomLeft { get { return Get("bottomLeft"); } }
        internal static Bitmap bottomRight { get { return Get("bottomRight"); } }
    }
}
