/*
 * These tests check delete, commit and rollback through the timetable's buttons, starting each
 * time from wiped storage.
 */
using System;
using Xunit;

namespace Iridescent.Tests
{
    public class StoreTests
    {
        [Fact]
        public void DeleteRemovesTheSelectedCourseAndNothingWithoutSelection()
        {
            Phone.Wipe();
            App app = Phone.Start();
            Phone.Add(app, DayOfWeek.Monday, "Maths", 9);
            Phone.Add(app, DayOfWeek.Monday, "Physics", 11);
            Phone.Timetable(app).SelectedColumnIndex = (int)DayOfWeek.Monday;
            Phone.Select(app, "Physics");

            Phone.Tap(app, "delete");
            Assert.Equal(new[] { "Maths" }, Phone.Names(app, DayOfWeek.Monday));
            // Physics was the current item; once it is deleted it leaves the view, CurrentItem
            // becomes null, and a second delete removes nothing.
            Phone.Tap(app, "delete");
            Assert.Equal(new[] { "Maths" }, Phone.Names(app, DayOfWeek.Monday));
        }

        [Fact]
        public void CommitIsWhatTheNextStartLoadsAndRollbackReturnsTo()
        {
            Phone.Wipe();
            App app = Phone.Start();
            Phone.Add(app, DayOfWeek.Monday, "Maths", 9);
            // Nothing has been committed since the wipe, so rollback returns the store to empty.
            Phone.Tap(app, "rollback");
            Assert.Empty(Phone.Names(app, DayOfWeek.Monday));

            Phone.Add(app, DayOfWeek.Monday, "Maths", 9);
            Phone.Add(app, DayOfWeek.Monday, "Physics", 11);
            Phone.Tap(app, "commit");
            Phone.Add(app, DayOfWeek.Monday, "Chemistry", 14);
            Phone.Tap(app, "rollback");
            Assert.Equal(new[] { "Maths", "Physics" }, Phone.Names(app, DayOfWeek.Monday));

            // A new App loads the committed file, so Chemistry, which was rolled back, is absent.
            Assert.Equal(new[] { "Maths", "Physics" }, Phone.Names(Phone.Start(), DayOfWeek.Monday));
        }
    }
}
