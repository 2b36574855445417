/*
 * A button that is enabled only while ValidString matches a digits-only or email pattern chosen by
 * ValidType, and that counts down about a minute after StartTiming is set true. OnInitialized
 * disables it and wires a one-second timer to Timer_Tick. ValidString changes go through
 * OnValidStringChanged and ValidInputString, which enable or disable the button and cancel a
 * running countdown. StartTiming starts or stops the timer. isTiming, remainingSeconds and
 * previousValidString carry state between these handlers.
 */
using MControls.Enums;
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace MControls.Controls
{
    public class TimingButton : Button
    {
        /// <summary>
        /// Each TimingButton has its own timer, countdown and remembered address, so two buttons
        /// count down without touching each other.
        /// </summary>
        private bool isTiming = false;
        /// <summary>
        /// Seconds still to show. Every reset path puts it back to 60, and Timer_Tick counts it
        /// down to 0.
        /// </summary>
        private int remainingSeconds = 60;
        /// <summary>
        /// OnInitialized replaces this instance with one that has the one-second interval and the
        /// Tick handler attached.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// The last ValidString that passed its pattern. A value equal to it is not accepted again,
        /// so "123", then "", then "123" ends with the button disabled.
        /// </summary>
        private string previousValidString = "";

        /// <summary>
        /// Static callbacks shared by all instances; each receives the changed button as its
        /// DependencyObject argument.
        /// </summary>
        private static PropertyChangedCallback validStringCallback = new PropertyChangedCallback(OnValidStringChanged);
        private static PropertyChangedCallback startTimingCallback = new PropertyChangedCallback(OnStartTimingChanged);
        /// <summary>
        /// 校验类型【Phone，Email】
        /// </summary>
        public static readonly DependencyProperty ValidTypeProperty =
          DependencyProperty.Register("ValidType", typeof(ValidType), typeof(TimingButton), new PropertyMetadata(ValidType.Phone));
        public ValidType ValidType
        {
            get { return (ValidType)GetValue(ValidTypeProperty); }
            set { SetValue(ValidTypeProperty, value); }
        }

        /// <summary>
        /// 发送按钮显示文字
        /// </summary>
        public static readonly DependencyProperty SendStringProperty =
            DependencyProperty.Register("SendString", typeof(string), typeof(TimingButton), new PropertyMetadata(""));
        public string SendString
        {
            get { return (string)GetValue(SendStringProperty); }
            set { SetValue(SendStringProperty, value); }
        }

        /// <summary>
        /// 重发按钮显示文字
        /// </summary>
        public static readonly DependencyProperty ResendStringProperty =
            DependencyProperty.Register("ResendString", typeof(string), typeof(TimingButton), new PropertyMetadata(""));
        public string ResendString
        {
            get { return (string)GetValue(ResendStringProperty); }
            set { SetValue(ResendStringProperty, value); }
        }

        /// <summary>
        /// 验证字符串（电话号码或者邮箱）
        /// </summary>
        public static readonly DependencyProperty ValidStringProperty =
            DependencyProperty.Register("ValidString", typeof(string), typeof(TimingButton), new PropertyMetadata("", validStringCallback));
        public string ValidString
        {
            get { return (string)GetValue(ValidStringProperty); }
            set { SetValue(ValidStringProperty, value); }
        }

        /// <summary>
        /// 启动计时
        /// </summary>
        public static readonly DependencyProperty StartTimingProperty =
            DependencyProperty.Register("StartTiming", typeof(bool), typeof(TimingButton), new PropertyMetadata(false, startTimingCallback));



        public bool StartTiming
        {
            get { return (bool)GetValue(StartTimingProperty); }
            set { SetValue(StartTimingProperty, value); }
        }


        private static void OnStartTimingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TimingButton button = d as TimingButton;
            // Setting true restarts from 60 even while a countdown is running, and setting false
            // stops it. Neither branch touches Content or IsEnabled; the first tick, one second
            // later, shows the count and disables the button.
            if (Convert.ToBoolean(e.NewValue))
            {
                button.timer.Stop();
                button.remainingSeconds = 60;
                button.timer.Start();
                button.isTiming = true;
            }
            else
            {
                button.timer.Stop();
                button.remainingSeconds = 60;
                button.isTiming = false;
            }
        }

        private static void OnValidStringChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null ValidString counts as empty.
            if (!string.IsNullOrEmpty(e.NewValue as string))
            {
                // ValidType is read at each change, so one set later or by a binding applies to
                // the next value checked.
                switch ((d as TimingButton).ValidType)
                {
                    case ValidType.Phone:
                        // Accepts one or more digits only: "13800" passes, while "+86 13800" and
                        // "" fail.
                        ValidInputString(d, e, "^\\d+$");
                        break;
                    case ValidType.Email:
                        ValidInputString(d, e, "^[A-Za-z\\d]+([-_.][A-Za-z\\d]+)*@([A-Za-z\\d]+[-.])+[A-Za-z\\d]{2,4}$");
                        break;
                }
            }
            else
            {
                TimingButton sender = d as TimingButton;
                // An empty or null value disables the button but leaves previousValidString
                // unchanged.
                sender.IsEnabled = false;
            }


        }

        private static void ValidInputString(DependencyObject d, DependencyPropertyChangedEventArgs e, string pattern)
        {
            TimingButton sender = d as TimingButton;

            // NewValue is non-null here, because the caller already rejected null and empty.
            if (Regex.IsMatch(e.NewValue.ToString(), pattern) && sender.previousValidString != e.NewValue.ToString())
            {
                sender.previousValidString = e.NewValue.ToString();
                sender.IsEnabled = true;
                // A new valid value during a countdown cancels it. The text goes back to
                // SendString, the count is reset, and StartTiming is cleared, which also runs its
                // false branch.
                if (sender.isTiming)
                {
                    sender.Content = sender.SendString;
                    sender.timer.Stop();
                    sender.remainingSeconds = 60;
                    sender.isTiming = false;
                    sender.StartTiming = false;
                }
            }
            else
            {
                sender.IsEnabled = false;
            }
        }

        // 初始化这个定时器
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // The button starts disabled until a ValidString that passes the pattern arrives.
            this.IsEnabled = false;
            timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(1);
            // Without this handler the countdown would never run, since the field initializer's
            // timer has none.
            timer.Tick += new EventHandler(Timer_Tick);
            previousValidString = "";
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Counts 60 down to 0 at one tick per second, then re-enables the button on the tick
            // after showing "(1)", about 61 seconds in all. It is enabled only if the box still
            // holds the last valid value; other input entered meanwhile keeps it disabled.
            if (remainingSeconds == 0)
            {
                timer.Stop();
                remainingSeconds = 60;
                this.IsEnabled = ValidString == previousValidString;
                this.Content = SendString;
                isTiming = false;
                // Clearing StartTiming lets a later set to true fire the callback again, because a
                // dependency property notifies only on a change.
                StartTiming = false;
            }
            else
            {
                // Example: ResendString "Resend" with 60 left shows "Resend(60)", and the count
                // then drops to 59.
                this.Content = ResendString + "(" + remainingSeconds.ToString() + ")";
                this.IsEnabled = false;
                remainingSeconds--;
            }
        }
    }
}
