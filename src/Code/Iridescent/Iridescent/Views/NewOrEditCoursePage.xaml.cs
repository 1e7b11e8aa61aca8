/*
 * Code-behind for the page that creates a new course or edits an existing one. On navigation it
 * builds its view model once from the query string. An action of "new" uses the day parameter. Any
 * other action treats the id parameter (a day name followed by a short start time) as an existing
 * course. The page then chooses the background image and the colour of two labels from the phone's
 * light or dark theme. OK submits the view model into App.CourseStore and goes back, and Cancel
 * goes back without touching the store. Submitted changes stay in memory until the timetable
 * page's Commit writes them.
 */
using Iridescent.ViewModels;
using Microsoft.Phone.Controls;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Iridescent
{
    public partial class NewOrEditCoursePage : PhoneApplicationPage
    {
        public NewOrEditCoursePage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            //判断是新建还是编辑
            if (DataContext == null)
            {
                // The view model is only built while DataContext is null, so coming back to this
                // page keeps the edits in progress instead of rebuilding them from the query
                // string. The dictionary indexer throws if the "action" key is missing.
                string action = NavigationContext.QueryString["action"];

                // Only the exact string "new" takes the create path. Every other action goes to
                // the edit path, which then requires an "id" key.
                if (action == "new")
                    DataContext = NewOrEditCourseViewModel.CreateNewCourseViewModel(NavigationContext.QueryString["day"]);
                else
                    DataContext = NewOrEditCourseViewModel.CreateEditCourseViewModel(NavigationContext.QueryString["id"]);
            }
            Theme currentTheme = GetTheme();
            // This compares the enum's name, which is the same as comparing with Theme.Light.
            if (currentTheme.ToString() == "Light")
            {
                LayoutRoot.Background = new ImageBrush { ImageSource = new BitmapImage(new Uri("/icons/Back2.jpg", UriKind.Relative)) };
                // Both labels are set to black on the light theme and to white on the dark theme,
                // so they contrast with the theme.
                shangke.Foreground = new SolidColorBrush(Colors.Black);
                xiake.Foreground = new SolidColorBrush(Colors.Black);
            }
            else
            {
                shangke.Foreground = new SolidColorBrush(Colors.White);
                xiake.Foreground = new SolidColorBrush(Colors.White);
                LayoutRoot.Background = new ImageBrush { ImageSource = new BitmapImage(new Uri("/icons/a3450419.jpg", UriKind.Relative)) };
            }
        }

        #region Application bar events

        // Event handler for the OK button
        private void ApplicationBarOKIconButton_Click(object sender, EventArgs e)
        {
            // Update the ViewModel
            ((NewOrEditCourseViewModel)DataContext).Submit();

            // Return to the main page
            NavigationService.GoBack();
        }

        // Event handler for the cancel button
        private void ApplicationBarCancelIconButton_Click(object sender, EventArgs e)
        {
            // Just return to the Main Page without making any changes
            NavigationService.GoBack();
        }

        public static Theme GetTheme()
        {
            // Reads the platform resource PhoneLightThemeVisibility. Visible means the light
            // theme, and any other value is treated as dark.
            System.Windows.Visibility lightThemeVisibility = (System.Windows.Visibility)Application.Current.Resources["PhoneLightThemeVisibility"];
            if (lightThemeVisibility != Visibility.Visible)
                return Theme.Dark;
            else
                return Theme.Light;
        }
        public enum Theme { Light, Dark };

        #endregion
    }
}
