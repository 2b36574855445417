/*
 * Window that closes itself after a delay: on Loaded it reads the seconds from its
 * AutoCloseViewModel and starts a timer whose first tick stops it and closes the window.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using PelriTro.ViewModels;

namespace PelriTro.Views
{
    public partial class AutoClosedDialog : Window
    {
        DispatcherTimer dispatcher = new DispatcherTimer();
        public AutoClosedDialog()
        {
            InitializeComponent();
            this.Loaded += AutoClosedDialog_Loaded;
        }

        void AutoClosedDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // DataContext must already be an AutoCloseViewModel when the window loads.
            var vm = this.DataContext as AutoCloseViewModel;
            StartDispatcher(vm.Second);
        }

        /// <summary>
        /// 启动定时器
        /// </summary>
        void StartDispatcher(int second)
        {
            // Non-positive delays fall back to three, so Second = 0 closes after 3 seconds.
            if (second <= 0) second = 3;
            dispatcher.Interval = TimeSpan.FromSeconds(second);
            dispatcher.Tick += Dispatcher_Tick;
            dispatcher.Start();
        }

        void Dispatcher_Tick(object sender, EventArgs e)
        {
            dispatcher.Stop();
            Close();
        }
    }
}
