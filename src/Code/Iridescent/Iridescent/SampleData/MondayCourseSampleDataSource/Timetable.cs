using System;
using System.Collections.ObjectModel;

namespace Expression.Blend.SampleData.MondayCourseSampleDataSource
{
    // DataSource item class for Timetable in the sample data.
    // Also implements INotifyPropertyChanged so it is easy to use this sample data for other projects

    public class Timetable : System.ComponentModel.INotifyPropertyChanged
    {
        // System.ComponentModel.INotifyPropertyChanged members
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        // Used to notify Silverlight that a property has changed.
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // No subscribers leaves the event null; the check keeps raising it from throwing a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Stored as a double here, while CourseTimetableViewModel keeps its selected index as an
        /// int.
        /// </summary>
        private double _SelectedColumnIndex;

        /// <summary>
        /// Created once and exposed without a setter, so the collection is filled by adding items
        /// rather than by replacing it.
        /// </summary>
        private Columns _Columns = new Columns();

        // Normal class construction
        public Timetable()
        {
            try
            {
                // Relative pack URI into the Iridescent assembly; LoadComponent fills this very
                // instance from the sample data XAML.
                Uri resourceUri = new Uri("/Iridescent;component/SampleData/MondayCourseSampleDataSource/MondayCourseSampleDataSource.xaml", UriKind.Relative);
                // GetResourceStream gives null when the resource is not in the package, so loading
                // is skipped then. Any exception from loading is swallowed, leaving the defaults
                // in place instead of failing construction.
                if (System.Windows.Application.GetResourceStream(resourceUri) != null)
                    System.Windows.Application.LoadComponent(this, resourceUri);
            }
            catch (Exception)
            {
            }
        }

        // Value of Timetable.SelectedColumnIndex in the sample data.
        public double SelectedColumnIndex
        {
            set
            {
                // PropertyChanged is raised only on a real change; assigning the same value is
                // silent. Doubles are compared exactly.
                if (_SelectedColumnIndex != value)
                {
                    _SelectedColumnIndex = value;
                    OnPropertyChanged("SelectedColumnIndex");
                }
            }
            get
            {
                return _SelectedColumnIndex;
            }
        }

        // Value of Timetable.Columns in the sample data
        // Bind to this item source to use properties in the view
        public Columns Columns
        {
            get
            {
                return this._Columns;
            }
        }
    }

    // DataSource item class for Columns in the sample data.
    // Also implements INotifyPropertyChanged so it is easy to use this sample data for other projects

    public class ColumnsItem : System.ComponentModel.INotifyPropertyChanged
    {
        // System.ComponentModel.INotifyPropertyChanged members
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        // Used to notify Silverlight that a property has changed.
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// A public parameterless constructor lets the XAML loader create items from the sample
        /// data.
        /// </summary>
        public ColumnsItem()
        {
        }

        /// <summary>
        /// Starts empty rather than null; a setter can still store null.
        /// </summary>
        private string _Header = string.Empty;

        private Courses _Courses = new Courses();

        // Value of Item.Header in the sample data
        public string Header
        {
            get
            {
                return this._Header;
            }
            set
            {
                // Plain string comparison, so setting equal text raises no notification.
                if (_Header != value)
                {
                    _Header = value;
                    OnPropertyChanged("Header");
                }
            }
        }

        // Value of Item.Courses collection in the sample data
        // Bind to this item source to enumerate over the collection, or to access columns
        public Courses Courses
        {
            get
            {
                return this._Courses;
            }
        }
    }

    // DataSource item class for Courses in the sample data.
    // Also implements INotifyPropertyChanged so it is easy to use this sample data for other projects

    public class CoursesItem : System.ComponentModel.INotifyPropertyChanged
    {
        // System.ComponentModel.INotifyPropertyChanged members
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        // Used to notify Silverlight that a property has changed.
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }


        public CoursesItem()
        {
        }

        /// <summary>
        /// All text fields start empty so getters return "" until a setter stores something else,
        /// null included.
        /// </summary>
        private string _Name = string.Empty;

        private string _Day = string.Empty;

        private string _StartTime = string.Empty;

        private string _EndTime = string.Empty;

        private string _Location = string.Empty;

        // Value of Item.Name in the sample data
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Each setter below follows the same rule: notify only when the stored string
                // changes.
                if (_Name != value)
                {
                    _Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        // Value of Item.Day in the sample data
        public string Day
        {
            get
            {
                return _Day;
            }
            set
            {
                if (_Day != value)
                {
                    _Day = value;
                    OnPropertyChanged("Day");
                }
            }
        }

        // Value of Item.StartTime in the sample data
        public string StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                if (_StartTime != value)
                {
                    _StartTime = value;
                    OnPropertyChanged("StartTime");
                }
            }
        }

        // Value of Item.EndTime in the sample data
        public string EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                if (_EndTime != value)
                {
                    _EndTime = value;
                    OnPropertyChanged("EndTime");
                }
            }
        }

        // Value of Item.Location in the sample data
        public string Location
        {
            get
            {
                return _Location;
            }
            set
            {
                if (_Location != value)
                {
                    _Location = value;
                    OnPropertyChanged("Location");
                }
            }
        }
    }

    // Collection class for Columns that inherits from an ObservableCollection of ColumnsItem in the sample data
    // To populate data, append values to the inherited Collection

    public class Columns : ObservableCollection<ColumnsItem>
    {
        /// <summary>
        /// Kept parameterless and public so XAML can instantiate the collection before appending
        /// items.
        /// </summary>
        public Columns()
        {
        }
    }

    // Collection class for Courses that inherits from an ObservableCollection of CoursesItem in the sample data
    // To populate data, append values to the inherited Collection

    public class Courses : ObservableCollection<CoursesItem>
    {
        public Courses()
        {
        }
    }
}
