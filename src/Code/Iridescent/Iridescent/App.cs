using Iridescent.Models;
using Iridescent.Services;
using Microsoft.Phone.Controls;
using System.Windows;

namespace Iridescent
{
    public class App : Application
    {
        public App()
        {
            // Each new App replaces the static store, so starting again sees only what was
            // committed.
            CourseStore = new JsonDataStore<Course>("Courses.json");
            RootFrame = new PhoneApplicationFrame();
        }

        // The courses, kept in one file of isolated storage
        public static IDataStore<Course> CourseStore { get; private set; }

        // The frame that the phone navigates between the pages
        public PhoneApplicationFrame RootFrame { get; private set; }
    }
}
