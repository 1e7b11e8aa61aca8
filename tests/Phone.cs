using Iridescent;
using Iridescent.Models;
using Iridescent.ViewModels;
using Microsoft.Phone.Controls;
using System;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Xunit;

// The tests share App's static store and one isolated-storage file
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Iridescent.Tests
{
    // Does the phone's part for the tests: starts the app, taps and reads its pages
    internal static class Phone
    {
        // Empties the isolated storage, as on a new phone
        public static void Wipe()
        {
            // Removes the whole store, so the next GetUserStoreForApplication starts empty.
            IsolatedStorageFile.GetUserStoreForApplication().Remove();
        }

        // Starts the app on the timetable, in the dark theme unless light
        public static App Start(bool light = false)
        {
            var app = new App();
            // Set after the Application constructor's dark default and before the page is created.
            app.Resources["PhoneLightThemeVisibility"] = light ? Visibility.Visible : Visibility.Collapsed;
            // Always opens the timetable, whatever page the manifest names.
            app.RootFrame.Navigate(new Uri("/Views/CourseTimetablePage.xaml", UriKind.Relative));
            return app;
        }

        public static PhoneApplicationPage Page(App app)
        {
            return (PhoneApplicationPage)app.RootFrame.Content;
        }

        public static CourseTimetableViewModel Timetable(App app)
        {
            return (CourseTimetableViewModel)Page(app).DataContext;
        }

        public static void Tap(App app, string text)
        {
            // Text that is not on the page's bar throws KeyNotFoundException.
            Page(app).ApplicationBar[text](Page(app), EventArgs.Empty);
        }

        // The names in the day's column, in the order shown
        public static string[] Names(App app, DayOfWeek day)
        {
            // Columns are indexed by (int)day, so column 0 is Sunday.
            return Timetable(app).Columns[(int)day].Courses.Cast<Course>().Select(course => course.Name).ToArray();
        }

        // Taps the course in the column shown, as the ListBox does
        public static void Select(App app, string name)
        {
            // Uses the column shown, so callers set SelectedColumnIndex first. Single throws when
            // no course, or more than one, has the name.
            var courses = Timetable(app).Columns[Timetable(app).SelectedColumnIndex].Courses;
            courses.MoveCurrentTo(courses.Cast<Course>().Single(course => course.Name == name));
        }

        public static string Background(App app)
        {
            var brush = (ImageBrush)((FrameworkElement)Page(app).FindName("LayoutRoot")).Background;
            // For example, "/icons/Back2.jpg" in the light theme.
            return ((BitmapImage)brush.ImageSource).UriSource.OriginalString;
        }

        // Adds a course on the day through the new button and the course page, as a user does
        public static void Add(App app, DayOfWeek day, string name, int hour)
        {
            // The new course takes its day from the column shown.
            Timetable(app).SelectedColumnIndex = (int)day;
            Tap(app, "new");
            var course = (NewOrEditCourseViewModel)Page(app).DataContext;
            course.Name = name;
            // Only the hour counts. The date comes from the column's day, as CourseTests expects.
            course.StartTime = DateTime.Today.AddHours(hour);
            // Location is left as its default, "Type the location here".
            Tap(app, "ok");
        }
    }
}
