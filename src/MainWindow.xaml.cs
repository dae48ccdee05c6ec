using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Diagnostics;
using System.Windows.Navigation;


namespace EF_BookingHelper
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The embedded browser reaches this handler address once sign-in succeeds, so navigation
        /// here opens the booking window.
        /// </summary>
        private void webBrowser1_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            if (e.Uri.Host + e.Uri.AbsolutePath == "e1.englishtown.com/school/course/currentcourse/handler.aspx")
            {
                BookingTab BookingPage = new BookingTab();
                BookingPage.Show();
                // Hidden rather than closed, so the application keeps running; closed with the booking
                // window, so the application then shuts down.
                this.Hide();
                BookingPage.Closed += delegate { this.Close(); };
            }
        }

        private void btnSuggest_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://blog.example/archive/2011/10/12/2208099.html");
        }
    }
}
