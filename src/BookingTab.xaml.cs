/*
 * Opens a window showing today's class-booking page, then fills in one more tab per day for the
 * following 13 days from a background thread. Each new tab holds its own browser pointed at that
 * day's booking page, and each is built on the UI dispatcher one second apart.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Threading;
using System.Diagnostics;

namespace EF_BookingHelper
{
    /// <summary>
    /// BookingTab.xaml 的交互逻辑
    /// </summary>
    public partial class BookingTab : Window
    {
        public BookingTab()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Offset 0 is today, which goes to the tab and browser already declared in the
            // window's markup.
            String DateString = this.GetDateString(0);
            this.tabItem1.Header = DateString;
            this.webBrowser1.Source = new Uri("http://e1.englishtown.com/school/oboe2/classbooking/" + DateString);
            Thread tabThread = new Thread(Booking);
            // As a background thread, it does not keep the process alive once the windows close.
            tabThread.IsBackground = true;
            tabThread.Start();
        }

        private String GetDateString(int TabIndex)
        {
            // The date formatted as year-month-day is also the last path segment of the booking
            // URL.
            return String.Format("{0:yyyy-MM-dd}", DateTime.Now.AddDays(TabIndex));
        }

        private void Booking()
        {
            // Offsets 1 to 13 give 13 added tabs, 14 with today's.
            for (int i = 1; i <= 13; i++)
            {
                String date = GetDateString(i);

                // 跨线程访问控件
                Application.Current.Dispatcher.Invoke(new Action(delegate
                {
                    // WPF controls must be created and added on the UI thread, so this runs
                    // through the dispatcher's Invoke.
                    TabItem tabitem = new TabItem();
                    WebBrowser newWeb = new WebBrowser();
                    tabitem.Header = date;
                    this.ClassTab.Items.Add(tabitem); //添加选项卡
                    newWeb.Source = new Uri("http://e1.englishtown.com/school/oboe2/classbooking/" + date); //设置选项卡的URL

                    DockPanel tempDock = new DockPanel();
                    tempDock.Children.Add(newWeb);
                    tabitem.Content = tempDock;
                }));
                // Invoke waits until the tab is added, so tabs appear in date order, one second
                // apart.
                Thread.Sleep(1000);
            }
        }

        private void btnSuggest_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://blog.example/archive/2011/10/12/2208099.html");
        }


    }
}
