using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace PelriTro.Controls
{
    /// <summary>
    /// Adds nothing to RoutedEventArgs; it exists so TimeOverEvent has its own argument type.
    /// </summary>
    public class TimerOverEventArgs : RoutedEventArgs
    {
        public TimerOverEventArgs()
            : base()
        {

        }
    }

    /// <summary>
    /// TimeDownControl.xaml 的交互逻辑
    /// </summary>
    public partial class TimeDownControl : UserControl
    {
        DispatcherTimer timer = new DispatcherTimer();
        public TimeDownControl()
        {
            InitializeComponent();

            // Setup waits for Loaded, so timer settings and the Tick handler are attached only
            // once the control is in the tree.
            this.Loaded += TimeDownControl_Loaded;
        }



        /// <summary>
        /// 定时器时间
        /// </summary>
        public int TimerCount { get; set; }

        private void TimeDownControl_Loaded(object sender, RoutedEventArgs e)
        {
            timer.Interval = TimeSpan.FromMilliseconds(1000);
            // Loaded comes again each time the control is re-hosted, so the handler is taken off
            // before it is added, and stays attached once.
            timer.Tick -= Timer_Tick;
            timer.Tick += Timer_Tick;
            // Sets the starting count to 5 seconds; StartTimer and StopTimer restore this same
            // value.
            TimerCount = 5;
        }

        /// <summary>
        /// 定时器5秒计时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Decrements before displaying, so after StartTimer shows 5 the ticks show 4, 3, 2, 1,
            // 0. The event fires about 5 seconds after start.
            TimerCount--;
            TB.Text = TimerCount.ToString();
            if (TimerCount <= 0)
            {
                timer.Stop();
                // Resets before raising the event, so a handler that calls StartTimer again starts
                // from 5.
                TimerCount = 5;
                OnTimerOver();
            }
        }

        #region 事件处理封装
        /// <summary>
        /// 计时器时间到了后面的窗口需要执行的事件，类似于RoutedEventHandle
        /// </summary>
        public event RoutedEventHandler TimeOverHandler
        {
            // Backed by the routed event, so a parent window can subscribe through bubbling, not
            // only on this control.
            add { AddHandler(TimeOverEvent, value); }//添加路由事件
            remove { RemoveHandler(TimeOverEvent, value); }//移除路由事件
        }

        public void OnTimerOver()
        {
            TimerOverEventArgs eventArgs = new TimerOverEventArgs();
            eventArgs.RoutedEvent = TimeOverEvent;
            // Source is this control, so bubbling handlers can tell which countdown finished.
            eventArgs.Source = this;

            RaiseEvent(eventArgs);//引发事件
        }

        // Using a RoutedEvent as the backing store for TimeOverHandler.
        public static readonly RoutedEvent TimeOverEvent =
            EventManager.RegisterRoutedEvent("TimeOverHandler", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TimeDownControl));



        #endregion

        public void StartTimer()
        {
            // Restarts from 5 and shows it at once, because the first tick only comes after one
            // second.
            TimerCount = 5;
            TB.Text = TimerCount.ToString();
            timer.Start();
        }

        public void StopTimer()
        {
            // Stops without raising TimeOverEvent, so a cancelled countdown never signals it ran
            // out.
            timer.Stop();
            TimerCount = 5;
        }


        public string Tips
        {
            get { return (string)GetValue(TipsProperty); }
            set { SetValue(TipsProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Tips.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TipsProperty =
            DependencyProperty.Register("Tips", typeof(string), typeof(TimeDownControl));


    }
}
