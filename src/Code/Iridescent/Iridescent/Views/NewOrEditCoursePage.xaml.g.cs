#pragma warning disable 1591

namespace Iridescent {
	using Microsoft.Phone.Controls;
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Ink;
	using System.Windows.Media.Animation;
	
	
	public partial class NewOrEditCoursePage : Microsoft.Phone.Controls.PhoneApplicationPage {
		
		internal System.Windows.Controls.Grid LayoutRoot;
		
		internal System.Windows.Controls.StackPanel TitlePanel;
		
		internal System.Windows.Controls.TextBlock ApplicationTitle;
		
		internal System.Windows.Controls.TextBlock PageTitle;
		
		internal System.Windows.Controls.StackPanel ContentPanel;
        internal System.Windows.Controls.TextBlock shangke;
        internal System.Windows.Controls.TextBlock xiake;
		
		private bool _contentLoaded;
		
		/// <summary>
		/// InitializeComponent
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public void InitializeComponent() {
			if (_contentLoaded) {
				return;
			}
			_contentLoaded = true;
			System.Windows.Application.LoadComponent(this, new System.Uri("/Iridescent;component/Views/NewOrEditCoursePage.xaml", System.UriKind.Relative));
			this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
			this.TitlePanel = ((System.Windows.Controls.StackPanel)(this.FindName("TitlePanel")));
			this.ApplicationTitle = ((System.Windows.Controls.TextBlock)(this.FindName("ApplicationTitle")));
			this.PageTitle = ((System.Windows.Controls.TextBlock)(this.FindName("PageTitle")));
			this.ContentPanel = ((System.Windows.Controls.StackPanel)(this.FindName("ContentPanel")));
            this.shangke = ((System.Windows.Controls.TextBlock)(this.FindName("shangke")));
            this.xiake = ((System.Windows.Controls.TextBlock)(this.FindName("xiake")));
		}
	}
}

#pragma warning restore 1591
