/*
 * The tests drive the app as a user would, through the Phone helper: they add courses with new and
 * ok, tap application bar entries by their Text, and check the store and the timetable's columns.
 * Each test first wipes isolated storage, because App's store is static and is loaded from that
 * file on start.
 */
using Iridescent.Models;
using Iridescent.ViewModels;
using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace Iridescent.Tests
{
    public class CourseTests
    {
        [Fact]
        public void NewAddsTheCourseToItsDayCancelAndEditWithoutSelectionChangeNothing()
        {
            Phone.Wipe();
            App app = Phone.Start();
            Phone.Add(app, DayOfWeek.Monday, "Maths", 9);

            Assert.IsType<CourseTimetablePage>(Phone.Page(app));
            var course = App.CourseStore.Items.Single();
            // The next Monday, starting tomorrow
            var monday = DateTime.Today.AddDays(1);
            // The search starts tomorrow, so if today is a Monday the expected date is the Monday
            // one week later.
            while (monday.DayOfWeek != DayOfWeek.Monday)
                monday = monday.AddDays(1);
            Assert.Equal(new[] { "Maths" }, Phone.Names(app, DayOfWeek.Monday));
            Assert.Equal("Type the location here", course.Location);
            Assert.Equal(monday.AddHours(9), course.StartTime);
            // The defaults for a new course are a placeholder location and an end time 1 h 45
            // after the start: 9:00 gives 10:45.
            Assert.Equal(monday.AddHours(10.75), course.EndTime);

            Phone.Tap(app, "new");
            Phone.Tap(app, "cancel");
            // With no course selected, edit leaves the timetable shown and the store unchanged.
            Phone.Tap(app, "edit");
            Assert.IsType<CourseTimetablePage>(Phone.Page(app));
            Assert.Single(App.CourseStore.Items);
        }

        [Fact]
        public void EditRenamesAndMovesTheSelectedCourseOnceInAnyWeekAndTimeFormat()
        {
            // Short times read "9:00 AM" here
            var culture = CultureInfo.CurrentCulture;
            // The culture is fixed for this test and restored in finally, so later tests on the
            // thread keep the old culture.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                Phone.Wipe();
                App app = Phone.Start();
                Phone.Add(app, DayOfWeek.Monday, "Maths", 9);
                Phone.Timetable(app).SelectedColumnIndex = (int)DayOfWeek.Monday;
                Phone.Select(app, "Maths");

                Phone.Tap(app, "edit");
                var course = (NewOrEditCourseViewModel)Phone.Page(app).DataContext;
                Assert.Equal("Maths", course.Name);
                course.Name = "Algebra";
                course.StartTimeDate = course.StartTimeDate.AddDays(-7);
                course.StartTime = DateTime.Today.AddHours(11);
                Phone.Tap(app, "ok");

                // The column groups courses by weekday whatever the week, and Single shows that ok
                // replaced the course instead of adding a second one.
                Assert.Equal(new[] { "Algebra" }, Phone.Names(app, DayOfWeek.Monday));
                Assert.Equal(11, App.CourseStore.Items.Single().StartTime.Hour);

                // The course now lies in an earlier week
                Phone.Timetable(app).SelectedColumnIndex = (int)DayOfWeek.Monday;
                Phone.Select(app, "Algebra");
                Phone.Tap(app, "edit");
                // A course moved to an earlier week can still be selected and edited.
                Assert.Equal("Algebra", ((NewOrEditCourseViewModel)Phone.Page(app).DataContext).Name);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
