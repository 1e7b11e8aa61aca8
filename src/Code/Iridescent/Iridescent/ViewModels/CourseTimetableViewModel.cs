using Iridescent.Utils;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace Iridescent.ViewModels
{
    /// <summary>
    /// Holds one column view model per name from DateTimeUtilities.GetDayNames, in that order, plus
    /// the selected pivot index.
    /// </summary>
    public class CourseTimetableViewModel : INotifyPropertyChanged
    {
        public CourseTimetableViewModel()
        {
            // Set the Columns collection of ViewModels, each with a correct name
            Columns = DateTimeUtilities.GetDayNames()
                .Map(day => new CourseTimetableColumnViewModel(day));
        }

        // A collection for CourseTimetableColumnViewModel objects
        public ObservableCollection<CourseTimetableColumnViewModel> Columns { get; private set; }

        // ViewModel property; this int property is bound to the SelectedIndex 
        // property of the pivot on the main page
        private int _selectedColumnIndex = 0;
        /// <summary>
        /// The page uses this directly as an index into Columns, so it must stay between 0 and
        /// Columns.Count - 1.
        /// </summary>
        public int SelectedColumnIndex
        {
            get
            {
                return _selectedColumnIndex;
            }
            set
            {
                // Notifies only on change, so the pivot binding does not loop.
                if (_selectedColumnIndex != value)
                {
                    _selectedColumnIndex = value;
                    OnPropertyChanged("SelectedColumnIndex");
                }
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
