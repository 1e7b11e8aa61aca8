// The phone's part, and no more: starts App on the stand-in phone, navigates to the manifest's
// start page, and turns typed lines into taps, swipes and typed fields, printing the screen after each.
using Iridescent.Models;
using Iridescent.ViewModels;
using Microsoft.Phone.Controls;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace Iridescent.Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var app = new App();
            // Passing light as the first argument turns the light theme on; it is set before the
            // first navigation so the start page is built with it, and that page's background then
            // follows the theme.
            app.Resources["PhoneLightThemeVisibility"] = args.Length > 0 && args[0] == "light" ? Visibility.Visible : Visibility.Collapsed;

            var manifest = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "WMAppManifest.xml"));
            // The manifest's DefaultTask names the start page; First throws when the manifest has
            // no such element.
            var startPage = (string)manifest.Descendants("DefaultTask").First().Attribute("NavigationPage");
            // The manifest gives a path relative to the app, so "Views/CourseTimetablePage.xaml"
            // becomes "/Views/CourseTimetablePage.xaml", the URI the tests navigate to.
            app.RootFrame.Navigate(new Uri("/" + startPage, UriKind.Relative));
            Print((PhoneApplicationPage)app.RootFrame.Content);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // The page is read anew for every line because a tap can navigate to another page;
                // splitting into at most three words keeps spaces in the last one, so "set Name
                // Linear Algebra" sets Name to "Linear Algebra".
                if (!Do((PhoneApplicationPage)app.RootFrame.Content, line.Trim().Split(' ', 3)))
                    Console.WriteLine("Not understood, skipped: " + line);
                Print((PhoneApplicationPage)app.RootFrame.Content);
            }
        }

        // Does what one line asks of the page shown; false when the line means nothing there
        private static bool Do(PhoneApplicationPage page, string[] words)
        {
            var timetable = page.DataContext as CourseTimetableViewModel;
            var course = page.DataContext as NewOrEditCourseViewModel;
            int number;
            // Keys are the Text of the application bar entries, which LoadComponent wires to the
            // page's handlers; the handler gets the page as its sender.
            if (words.Length == 2 && words[0] == "tap" && page.ApplicationBar.ContainsKey(words[1]))
            {
                page.ApplicationBar[words[1]](page, EventArgs.Empty);
                return true;
            }
            // Columns follow DayOfWeek order, so "pivot 1" shows Monday; an out-of-range number is
            // reported as not understood instead of being set.
            if (words.Length == 2 && words[0] == "pivot" && timetable != null && int.TryParse(words[1], out number) && number >= 0 && number < timetable.Columns.Count)
            {
                timetable.SelectedColumnIndex = number;
                return true;
            }
            if (words.Length == 2 && words[0] == "select" && timetable != null && int.TryParse(words[1], out number))
            {
                var courses = timetable.Columns[timetable.SelectedColumnIndex].Courses;
                // The number counts from 0 in the filtered, sorted order that Print lists; a
                // negative or too large number gives null, so the line is not understood.
                var item = courses.Cast<object>().ElementAtOrDefault(number);
                return item != null && courses.MoveCurrentTo(item);
            }
            // Only the course page takes set; the property is looked up by its exact,
            // case-sensitive name, and an unknown name leaves field null so the line ends as
            // false.
            PropertyInfo field = words.Length == 3 && words[0] == "set" && course != null ? course.GetType().GetProperty(words[1]) : null;
            if (field != null && field.PropertyType == typeof(string))
            {
                field.SetValue(course, words[2]);
                return true;
            }
            DateTime value;
            // Other properties are parsed as a date when the name ends in Date and as a time
            // otherwise; a time alone, as in "set StartTime 09:30", takes today's date.
            if (field != null && DateTime.TryParseExact(words[2], words[1].EndsWith("Date") ? "yyyy-MM-dd" : "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                field.SetValue(course, value);
                return true;
            }
            return false;
        }

        private static void Print(PhoneApplicationPage page)
        {
            var timetable = page.DataContext as CourseTimetableViewModel;
            if (timetable != null)
            {
                var column = timetable.Columns[timetable.SelectedColumnIndex];
                // Null until a course is selected, so no row gets the > mark.
                var selected = column.Courses.CurrentItem;
                Console.WriteLine("== " + column.Header);
                foreach (Course course in column.Courses)
                {
                    Console.WriteLine("{0} {1:HH:mm}-{2:HH:mm} {3} @ {4}", course == selected ? ">" : " ",
                        course.StartTime, course.EndTime, course.Name, course.Location);
                }
            }
            else
            {
                var course = (NewOrEditCourseViewModel)page.DataContext;
                Console.WriteLine("== course");
                Console.WriteLine("Name: " + course.Name);
                Console.WriteLine("Location: " + course.Location);
                Console.WriteLine("StartTimeDate: {0:yyyy-MM-dd}  StartTime: {1:HH:mm}", course.StartTimeDate, course.StartTime);
                Console.WriteLine("EndTimeDate: {0:yyyy-MM-dd}  EndTime: {1:HH:mm}", course.EndTimeDate, course.EndTime);
                // The two named labels' foreground colours, printed as #AARRGGBB.
                Console.WriteLine("labels: " + ((SolidColorBrush)((FrameworkElement)page.FindName("shangke")).Foreground).Color
                    + " " + ((SolidColorBrush)((FrameworkElement)page.FindName("xiake")).Foreground).Color);
            }
            // The background image's URI, which differs between the dark and light themes.
            var background = (ImageBrush)((FrameworkElement)page.FindName("LayoutRoot")).Background;
            Console.WriteLine("background: " + ((BitmapImage)background.ImageSource).UriSource);
            Console.WriteLine();
        }
    }
}
