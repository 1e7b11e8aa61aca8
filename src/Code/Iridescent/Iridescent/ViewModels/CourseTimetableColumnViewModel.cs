/*
 * Gives one timetable column a live view over the shared course store. The view is filtered to the
 * courses whose Day equals the header passed to the constructor, and it is sorted by StartTime in
 * ascending order. Its source is App.CourseStore.Items, so adds, removals and Rollback reloads
 * there reach every column without building a new one.
 */
using Iridescent.Models;
using Iridescent.Utils;
using System.ComponentModel;
using System.Windows.Data;

namespace Iridescent.ViewModels
{
    public class CourseTimetableColumnViewModel : INotifyPropertyChanged
    {
        // Source of the filtered and sorted ICollectionView
        private CollectionViewSource _Courses;

        public CourseTimetableColumnViewModel(string header)
        {
            _header = header;

            // Filter - create the CollectionViewSource and set the Filter
            // event handler
            _Courses = new CollectionViewSource();
            _Courses.Source = App.CourseStore.Items;
            _Courses.Filter += new FilterEventHandler(
                (o, e) =>
                {
                    // Null entries are rejected before the cast to Course, which would otherwise
                    // fail on them.
                    if (e.Item == null)
                    {
                        e.Accepted = false;
                        return;
                    }

                    // The filter compares against the constructor argument captured by the lambda,
                    // not against _header, so setting Header later does not change the filter.
                    // String equality here is ordinal and case-sensitive: "monday" does not match
                    // "Monday".
                    if (((Course)e.Item).Day == header)
                        e.Accepted = true;
                    else
                        e.Accepted = false;
                });

            // Sort the results
            _Courses.SortDescriptions.Add(new SortDescription("StartTime",
                   ListSortDirection.Ascending));
        }

        // The value bound to the Pivot header for this column view
        private string _header;
        public string Header
        {
            get
            {
                return _header;
            }
            set
            {
                // Unlike the store item classes, this setter raises PropertyChanged even when the
                // new value equals the old one.
                _header = value;
                OnPropertyChanged("Header");
            }
        }

        public ICollectionView Courses
        {
            get
            {
                // The timetable page reads CurrentItem of this view as the course selected for
                // edit or delete.
                return _Courses.View;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
