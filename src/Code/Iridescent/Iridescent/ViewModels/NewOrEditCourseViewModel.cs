using Iridescent.Models;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Iridescent.Utils;

namespace Iridescent.ViewModels
{
    /// <summary>
    /// Edits a new course or an existing one from App.CourseStore; values stay here until Submit
    /// writes them to a Course.
    /// </summary>
    public class NewOrEditCourseViewModel : INotifyPropertyChanged
    {
        // Factory method to create a new course
        public static NewOrEditCourseViewModel CreateNewCourseViewModel(
            string day)
        {
            // Create the appointment date as the next instance of the specified
            // DayOfWeek, starting tomorrow
            var courseDate = DateTimeUtilities.NextDateOf((DayOfWeek)Enum.Parse(typeof(DayOfWeek), day, true), true);

            // day must be a DayOfWeek name, case ignored, such as "monday"; otherwise Enum.Parse
            // throws before the view model exists.
            var vm = new NewOrEditCourseViewModel();

            vm.StartTimeDate = courseDate;
            // Only the time of day counts; Submit joins it with StartTimeDate's date, so the fixed
            // date is never stored. Defaults run from 08:15 to 10:45.
            vm.StartTime = new DateTime(2012, 5, 10, 08, 15, 0);

            vm.EndTimeDate = courseDate;
            vm.EndTime = new DateTime(2012, 5, 10, 10, 45, 0);

            vm.Name = "Type the name here";
            vm.Location = "Type the location here";

            return vm;
        }

        // Factory method to create a NewOrEditCourseViewModel based 
        // on the existing course from the App storage
        public static NewOrEditCourseViewModel CreateEditCourseViewModel(
            string id)
        {
            // Parse the date based on the chars before the first digit (day),
            // and the rest is a short time value
            var startDate = System.DateTime.Today
                .NextDateOf(
                    (DayOfWeek)System.Enum.Parse(typeof(DayOfWeek), id.Substring(0, id.IndexOfAny("0123456789".ToCharArray())), true),
                    true)
                .Add(System.DateTime.Parse(id.Substring(id.IndexOfAny("0123456789".ToCharArray()))).TimeOfDay);

            // Find the appointment by its day of the week and start time
            var course = App.CourseStore.Items.First(
                a => a.StartTime.DayOfWeek == startDate.DayOfWeek && a.StartTime.TimeOfDay == startDate.TimeOfDay);

            // Create the ViewModel and set its properties
            var vm = new NewOrEditCourseViewModel();
            // The id is the day name followed directly by a short time, for example "Monday8:15
            // AM"; it is split at the first digit. An id with no digit, or with no stored course
            // at that weekday and time, throws. Keeping the found course makes Submit update it in
            // place.
            vm._course = course;

            vm.StartTime = course.StartTime;
            // Date and time are copied separately so each picker shows its own part.
            vm.StartTimeDate = course.StartTimeDate;

            vm.EndTime = course.EndTime;
            vm.EndTimeDate = course.EndTimeDate;

            vm.Name = course.Name;
            vm.Location = course.Location;

            return vm;
        }

        // The course being edited; null for a new course
        private Course _course;

        #region Common properties
        // Start Date and Time properties for the appointment
        // Make sure you remind the user only when the user edits
        // one of them. Hence, they are "twoway-sourceupdate" in
        // NewOrEditCoursePage.
        private DateTime _startTime;
        private DateTime _startTimeDate;

        // Date and Time properties for the appointment
        public DateTime StartTime
        {
            set
            {
                _startTime = value;
                OnPropertyChanged("StartTime");
            }
            get
            {
                return _startTime;
            }
        }

        public DateTime StartTimeDate
        {
            set
            {
                _startTimeDate = value;
                OnPropertyChanged("StartTimeDate");
            }
            get
            {
                return _startTimeDate;
            }
        }

        private DateTime _endTime;
        private DateTime _endTimeDate;

        // The end Date & Time
        public DateTime EndTime
        {
            set
            {
                _endTime = value;
                OnPropertyChanged("EndTime");
            }
            get
            {
                return _endTime;
            }
        }

        public DateTime EndTimeDate
        {
            set
            {
                _endTimeDate = value;
                OnPropertyChanged("EndTimeDate");
            }
            get
            {
                return _endTimeDate;
            }
        }

        // Name of the appointment
        private string _name;
        public string Name
        {
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
            get
            {
                return _name;
            }
        }

        // Name of the location property
        private string _location;
        public string Location
        {
            set
            {
                _location = value;
                OnPropertyChanged("Location");
            }
            get
            {
                return _location;
            }
        }

        #endregion

        // Convert the ViewModel's properties into an existing Appointment
        // Returns the course being edited, else matches the appointment
        // based on the starttime (ie., Day)
        // As fallback, creates a new Appointment.
        public Course FindCurrentCourse()
        {
            // Date from StartTimeDate, time from StartTime: a date of 14 May and a time of 08:15
            // give 14 May 08:15.
            var theDate = StartTimeDate.Date + StartTime.TimeOfDay;

            // Lookup order: the course being edited, else a stored course starting at exactly this
            // moment, else a fresh Course not yet in the store. The result is never null.
            return _course ?? App.CourseStore.Items.FirstOrDefault(a => a.StartTime.Equals(theDate))
                ?? new Course();
        }

        // Update the Appointment from the ViewModel
        public void Submit()
        {
            // Update the appointment or add a new one
            Course currentCourse = FindCurrentCourse();

            // FindCurrentCourse never returns null, so this branch always runs.
            if (currentCourse != null)
            {
                // Set the Appointment properties based on the ViewModel
                // Concat StartTime date & date
                currentCourse.StartTime = StartTimeDate.Date + StartTime.TimeOfDay;
                currentCourse.EndTime = EndTimeDate.Date + EndTime.TimeOfDay;
                currentCourse.Name = Name;
                currentCourse.Location = Location;
                // Removing and re-adding raises collection notifications, so the filtered and
                // sorted column views place the course again. For a fresh Course the Remove finds
                // nothing and only the Add takes effect. Nothing is written to storage until
                // Commit.
                App.CourseStore.Items.Remove(currentCourse);
                App.CourseStore.Items.Add(currentCourse);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this,
                  new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
