// Stand-in for the phone and Silverlight for Windows Phone's navigation: a frame that creates each
// page from the x:Class of the XAML it is sent to, and goes back to the page before.
using Microsoft.Phone.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs { }

    public class NavigationContext
    {
        public NavigationContext()
        {
            QueryString = new Dictionary<string, string>();
        }

        public IDictionary<string, string> QueryString { get; private set; }
    }

    public class NavigationService
    {
        // The pages navigated to, the one shown on top
        private readonly Stack<PhoneApplicationPage> _journal = new Stack<PhoneApplicationPage>();

        public object Content
        {
            get
            {
                return _journal.Count > 0 ? _journal.Peek() : null;
            }
        }

        /// <summary>
        /// Unlike Silverlight, where navigation completes later, the page is shown before this
        /// returns.
        /// </summary>
        public bool Navigate(Uri source)
        {
            string[] parts = source.OriginalString.Split('?');
            XDocument xaml = XDocument.Load(Application.GetResourceStream(source));
            Type type = Application.Current.GetType().Assembly.GetType((string)xaml.Root.Attribute(Application.Xaml + "Class"));

            var page = (PhoneApplicationPage)Activator.CreateInstance(type);
            page.NavigationService = this;
            page.NavigationContext = new NavigationContext();
            if (parts.Length > 1)
            {
                foreach (string pair in parts[1].Split('&'))
                {
                    string[] keyValue = pair.Split('=', 2);
                    page.NavigationContext.QueryString[keyValue[0]] = Uri.UnescapeDataString(keyValue[1]);
                }
            }

            _journal.Push(page);
            Arrive();
            return true;
        }

        public void GoBack()
        {
            // Silverlight calls OnNavigatedFrom on the page left, but this stub makes no such
            // call.
            _journal.Pop();
            Arrive();
        }

        // The page shown is told it was navigated to, then loaded, as the phone does
        private void Arrive()
        {
            _journal.Peek().NavigatedTo(new NavigationEventArgs());
            _journal.Peek().RaiseLoaded();
        }
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : FrameworkElement
    {
        public PhoneApplicationPage()
        {
            ApplicationBar = new Dictionary<string, EventHandler>();
        }

        // The application bar's buttons and menu items, by their Text, each with its Click
        public Dictionary<string, EventHandler> ApplicationBar { get; private set; }

        public NavigationService NavigationService { get; internal set; }

        public NavigationContext NavigationContext { get; internal set; }

        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        internal void NavigatedTo(NavigationEventArgs e)
        {
            OnNavigatedTo(e);
        }
    }

    public class PhoneApplicationFrame : FrameworkElement
    {
        private readonly NavigationService _navigationService = new NavigationService();

        // The page shown
        public object Content
        {
            get
            {
                return _navigationService.Content;
            }
        }

        public bool Navigate(Uri source)
        {
            return _navigationService.Navigate(source);
        }
    }
}
