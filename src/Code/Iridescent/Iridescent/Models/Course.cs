using System;

namespace Iridescent.Models
{
    // A course of the weekly timetable, as JsonDataStore keeps it
    public class Course
    {
        public string Name { get; set; }

        public string Location { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        // The dates alone, for the date pickers of NewOrEditCoursePage
        public DateTime StartTimeDate
        {
            get
            {
                // Drops the time of day. For example, 9:00 on a Monday gives that Monday at 0:00.
                return StartTime.Date;
            }
        }

        public DateTime EndTimeDate
        {
            get
            {
                return EndTime.Date;
            }
        }

        // The name of the day the course is on, as the timetable's column headers have it
        public string Day
        {
            get
            {
                // Depends on StartTime alone, so a course that ends the next day stays in its
                // start day's column.
                return StartTime.DayOfWeek.ToString();
            }
        }
    }
}
