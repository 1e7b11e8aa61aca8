using System;
using System.Windows;
using System.Windows.Controls;
using Iridescent.ViewModels;
using Microsoft.Phone.Controls;
using System.Windows.Controls.Primitives;
using Iridescent.Models;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace Iridescent
{
    public partial class CourseTimetablePage : PhoneApplicationPage
    {
        public CourseTimetablePage()
        {
            InitializeComponent();

            // Set the data context of the page to the timetable ViewModel
            DataContext = new CourseTimetableViewModel();

            // Selects today's column once loaded. DayOfWeek casts Sunday to 0 through Saturday to
            // 6, so the index matches Columns only when GetDayNames lists days in that order.
            Loaded += (o, e) => ((CourseTimetableViewModel)DataContext).SelectedColumnIndex = (int)DateTime.Today.DayOfWeek;
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            //判断主题，更换背景
            Theme currentTheme = GetTheme();
            // The light theme gets one background image, any other theme the other one.
            if (currentTheme.ToString() == "Light")
                LayoutRoot.Background = new ImageBrush { ImageSource = new BitmapImage(new Uri("/icons/Back2.jpg", UriKind.Relative)) };
            else
                LayoutRoot.Background = new ImageBrush { ImageSource = new BitmapImage(new Uri("/icons/a3450419.jpg", UriKind.Relative)) };
        }

        #region Application bar events

        // Event handler for the new item icon button
        private void ApplicationBarNewIconButton_Click(object sender, EventArgs e)
        {
            var viewModel = (CourseTimetableViewModel)DataContext;
            // SelectedColumnIndex indexes Columns directly; a value outside the range throws.
            var selectedColumn = viewModel.Columns[viewModel.SelectedColumnIndex];

            // The header is passed as the day query value, which CreateNewCourseViewModel parses
            // as a DayOfWeek name.
            var day = selectedColumn.Header;

            // Just navigate to the new page (inline)
            NavigationService.Navigate(new Uri("/Views/NewOrEditCoursePage.xaml?action=new&day=" + day, UriKind.RelativeOrAbsolute));
        }

        // Event handler for the edit item icon button
        private void ApplicationBarEditIconButton_Click(object sender, EventArgs e)
        {
            var viewModel = (CourseTimetableViewModel)DataContext;
            var selectedColumn = viewModel.Columns[viewModel.SelectedColumnIndex];
            // Null when the view has no current item or it is not a Course.
            var currentCourse = selectedColumn.Courses.CurrentItem as Course;

            // The id is Day followed by the short start time with no separator; the edit view
            // model splits it at the first digit, so Day must hold no digits.
            if (currentCourse != null)
            {
                // Identify the selected item by concat the day and start time
                var idStr = currentCourse.Day + currentCourse.StartTime.ToShortTimeString();

                // Navigate to the new page
                NavigationService.Navigate(new Uri("/Views/NewOrEditCoursePage.xaml?action=edit&id=" + idStr, UriKind.RelativeOrAbsolute));
            }
        }

        // Event handler for the Delete Icon button
        private void ApplicationBarDeleteIconButton_Click(object sender, EventArgs e)
        {
            // Find the selected course and remove it from our CourseStore
            var viewModel = (CourseTimetableViewModel)DataContext;
            var selectedColumn = viewModel.Columns[viewModel.SelectedColumnIndex];
            var currentCourse = selectedColumn.Courses.CurrentItem as Course;

            // With nothing selected currentCourse is null and Remove finds nothing. Deletion
            // changes memory only: Commit writes the file and Rollback reloads it.
            App.CourseStore.Items.Remove(currentCourse);
        }

        // Event handler for the Commit button
        private void ApplicationBarCommitMenuItem_Click(object sender, EventArgs e)
        {
            App.CourseStore.Commit();
        }

        // Event handler for the Rollback button
        private void ApplicationBarRollbackMenuItem_Click(object sender, EventArgs e)
        {
            App.CourseStore.Rollback();
        }

        #endregion
        public static Theme GetTheme()
        {
            System.Windows.Visibility lightThemeVisibility = (System.Windows.Visibility)Application.Current.Resources["PhoneLightThemeVisibility"];
            // Any value other than Visible counts as the dark theme.
            if (lightThemeVisibility != Visibility.Visible)
                return Theme.Dark;
            else
                return Theme.Light;
        }
        public enum Theme { Light, Dark };
    }
}
