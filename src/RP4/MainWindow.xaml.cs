using Arrti;
using GGP;
using RadioPRO.Pages;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using USB;

namespace RP4
{
    /// <summary>
    /// Joins the devices to Configure: its side buttons in a column, the chosen page beside them.
    /// </summary>
    public partial class MainWindow : Window
    {
        private ArrtiDevice Arrti;
        private GGPDevice GGPDev;
        private Configure ConfigurePage;
        private DispatcherTimer ConnectionTimer;

        public MainWindow()
        {
            InitializeComponent();
            this.Arrti = new ArrtiDevice();
            this.GGPDev = new GGPDevice();
            this.ConfigurePage = new Configure(this.Arrti, this.GGPDev);
            // Both devices call this about 500 ms after a burst of replies.
            this.Arrti.AddDelegate(Refresh);
            this.GGPDev.AddDelegate(Refresh);

            // Nothing reports a plug or an unplug, so the connection is polled. The poll also
            // hands the devices the running report that starts their exchange.
            this.ConnectionTimer = new DispatcherTimer();
            this.ConnectionTimer.Interval = TimeSpan.FromSeconds(1);
            this.ConnectionTimer.Tick += (s, ev) =>
            {
                if (UsbComm.CheckForConnection())
                {
                    Refresh();
                }
            };
            this.ConnectionTimer.Start();
            Refresh();
        }

        /// <summary>
        /// Pages are built or refreshed first, so the buttons and the page shown match them.
        /// </summary>
        private void Refresh()
        {
            this.ConfigurePage.RefreshPage();
            this.SideButtons.Children.Clear();
            foreach (string label in this.ConfigurePage.GetSideButtons())
            {
                Button button = new Button();
                button.Content = label;
                button.Click += SideButton_Click;
                this.SideButtons.Children.Add(button);
            }
            this.PageContent.Content = this.ConfigurePage.Content;
        }

        private void SideButton_Click(object sender, RoutedEventArgs e)
        {
            // SideButtonClick shows only a page that already exists, so RefreshPage builds it
            // first.
            this.ConfigurePage.RefreshPage();
            this.ConfigurePage.SideButtonClick((string)((Button)sender).Content);
            this.PageContent.Content = this.ConfigurePage.Content;
        }
    }
}
