// Stand-in for Silverlight for Windows Phone: the application, its resources and the elements that
// the pages name. Not the real framework; it does the plain work that Iridescent's code calls.
using Microsoft.Phone.Controls;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Media;
using System.Xml.Linq;

namespace System.Windows
{
    public enum Visibility { Visible, Collapsed }

    public class Application
    {
        internal static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
            Resources = new Dictionary<object, object>();

            // The phone's theme: dark unless the user chose light
            Resources["PhoneLightThemeVisibility"] = Visibility.Collapsed;
        }

        public static Application Current { get; private set; }

        public Dictionary<object, object> Resources { get; private set; }

        // Opens "/Assembly;component/path", or "/path" in the application's assembly; null when it holds none
        public static Stream GetResourceStream(Uri uriResource)
        {
            string path = uriResource.OriginalString.Split('?')[0].TrimStart('/');
            Assembly assembly = Current.GetType().Assembly;
            int component = path.IndexOf(";component/");
            if (component >= 0)
            {
                assembly = Assembly.Load(path.Substring(0, component));
                path = path.Substring(component + ";component/".Length);
            }
            // Silverlight returns a StreamResourceInfo wrapping the stream, but this stub returns
            // the Stream itself.
            return assembly.GetManifestResourceStream(path);
        }

        // Creates the XAML's named elements of the types this stand-in has, and wires the
        // application bar's entries to the page's handlers by their Text
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var root = (FrameworkElement)component;
            foreach (XElement element in XDocument.Load(GetResourceStream(resourceLocator)).Descendants())
            {
                string name = (string)element.Attribute(Xaml + "Name");
                Type type = typeof(Application).Assembly.GetType("System.Windows.Controls." + element.Name.LocalName);
                // Named elements of other types are not created, so FindName gives null for them,
                // unlike Silverlight, which builds the whole tree.
                if (name != null && type != null)
                    root.Names[name] = Activator.CreateInstance(type);

                string click = (string)element.Attribute("Click");
                if (click != null)
                    ((PhoneApplicationPage)component).ApplicationBar[(string)element.Attribute("Text")] =
                        (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), component, click);
            }
        }
    }

    public class FrameworkElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public object DataContext { get; set; }

        public Brush Background { get; set; }

        public Brush Foreground { get; set; }

        public event EventHandler Loaded;

        public object FindName(string name)
        {
            object element;
            Names.TryGetValue(name, out element);
            return element;
        }

        internal void RaiseLoaded()
        {
            if (Loaded != null)
                Loaded(this, EventArgs.Empty);
        }
    }
}

namespace System.Windows.Controls
{
    public class Grid : FrameworkElement { }

    public class StackPanel : FrameworkElement { }

    public class TextBlock : FrameworkElement { }
}

namespace System.Windows.Controls.Primitives
{
    public class Popup { }
}

namespace System.Windows.Ink
{
    public class Stroke { }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard { }
}
