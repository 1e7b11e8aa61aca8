// Stand-in for Silverlight for Windows Phone's brushes, colours and images: plain values that
// the pages set and the example prints.
using System.IO;

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        public override string ToString()
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B);
        }
    }

    public static class Colors
    {
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }

        public static Color White { get { return Color.FromArgb(255, 255, 255, 255); } }
    }

    public class Brush { }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public class ImageSource { }

    public class ImageBrush : Brush
    {
        public ImageSource ImageSource { get; set; }
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        // Reads the image from the app's files, so a missing one fails
        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
            // Silverlight loads lazily and reports a missing file through ImageFailed, but this
            // stub throws here.
            File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, uriSource.OriginalString.TrimStart('/')));
        }

        public Uri UriSource { get; private set; }
    }
}
