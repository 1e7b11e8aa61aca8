/*
 * These tests check the timetable's shape: one column per day headed in DayOfWeek order, each
 * column's courses sorted by start time, today's column shown first, and a background that follows
 * the theme.
 */
using Iridescent.Models;
using Iridescent.Utils;
using System;
using System.Linq;
using Xunit;

namespace Iridescent.Tests
{
    public class TimetableTests
    {
        [Fact]
        public void ShowsADayAColumnEachDaysCoursesInStartOrderOpeningOnToday()
        {
            Phone.Wipe();
            App app = Phone.Start();
            var monday = DateTimeUtilities.NextDateOf(DayOfWeek.Monday, false);
            // The courses are added to the store after the page is shown and out of start order,
            // yet the columns list them sorted by start time.
            App.CourseStore.Items.Add(new Course { Name = "Physics", StartTime = monday.AddHours(14) });
            App.CourseStore.Items.Add(new Course { Name = "History", StartTime = monday.AddDays(1).AddHours(8) });
            App.CourseStore.Items.Add(new Course { Name = "Maths", StartTime = monday.AddHours(8) });

            Assert.Equal(Enum.GetNames(typeof(DayOfWeek)), Phone.Timetable(app).Columns.Select(column => column.Header));
            Assert.Equal((int)DateTime.Today.DayOfWeek, Phone.Timetable(app).SelectedColumnIndex);
            Assert.Equal(new[] { "Maths", "Physics" }, Phone.Names(app, DayOfWeek.Monday));
            Assert.Equal(new[] { "History" }, Phone.Names(app, DayOfWeek.Tuesday));
            Assert.Equal("/icons/a3450419.jpg", Phone.Background(app));
            // The light theme switches the background image.
            Assert.Equal("/icons/Back2.jpg", Phone.Background(Phone.Start(true)));
        }
    }
}
