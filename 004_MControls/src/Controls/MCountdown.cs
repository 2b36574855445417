/*
 * Counts down whole seconds while the control is visible, and shows the remaining count through
 * its SettingTime text property; the other properties only style a tip line and the time display.
 * The start count is parsed from SettingTime when initialization ends. The control begins hidden,
 * and becoming visible starts a one-second DispatcherTimer. Each tick decrements a private counter
 * and copies it into SettingTime. On reaching zero, the tick restores the start value, hides the
 * control and raises CountDownFinished. Becoming invisible at any point stops the timer and resets
 * the count, so each showing starts over.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Converters;
using System.Windows.Threading;

namespace MControls.Controls
{
    public class MCountdown :  ContentControl
    {
        #region
        //提示文字
        public static readonly DependencyProperty TipTextProperty = DependencyProperty.Register(
            "TipText", typeof(string), typeof(MCountdown), new PropertyMetadata(""));
        /// <summary>
        /// Display-only text; nothing in the counting logic reads it, so its value never affects
        /// timing.
        /// </summary>
        public string TipText
        {
            get
            {
                return (String)GetValue(TipTextProperty);
            }
            set
            {
                SetValue(TipTextProperty, value);
            }
        }

        //提示文字大小
        public static readonly DependencyProperty TipTextFontsizeProperty = DependencyProperty.Register(
            "TipTextFontsize", typeof(double), typeof(MCountdown), new PropertyMetadata(null));

        /// <summary>
        /// Like the other styling values in this region, a plain wrapper over its dependency
        /// property; only SettingTime takes part in the counting.
        /// </summary>
        public double TipTextFontsize
        {
            get
            {
                return (double)GetValue(TipTextFontsizeProperty);
            }
            set
            {
                SetValue(TipTextFontsizeProperty, value);
            }
        }


        //提示文字字体

        public static readonly DependencyProperty TipTextFontFamilyProperty = DependencyProperty.Register(
           "TipTextFontFamily", typeof(FontFamily), typeof(MCountdown), new PropertyMetadata(null));

        public FontFamily TipTextFontFamily
        {
            get
            {
                return (FontFamily)GetValue(TipTextFontFamilyProperty);
            }
            set
            {
                SetValue(TipTextFontFamilyProperty, value);
            }
        }

        //提示文字栏背景
        
        public static readonly DependencyProperty TipTextBackgroundProperty = DependencyProperty.Register(
            "TipTextBackground", typeof(Color), typeof(MCountdown), new PropertyMetadata(null));

        /// <summary>
        /// Typed as Color rather than Brush, unlike SettingTimeBackground and the foreground
        /// properties, so a setter or binding has to supply a Color value.
        /// </summary>
        public Color TipTextBackground
        {
            get
            {
                return (Color)GetValue(TipTextBackgroundProperty);
            }
            set
            {
                SetValue(TipTextBackgroundProperty, value);
            }
        }


        //提示文字栏透明度

        public static readonly DependencyProperty TipTextBackOpacityProperty = DependencyProperty.Register(
            "TipTextBackOpacity", typeof(double), typeof(MCountdown), new PropertyMetadata(null));


        public double TipTextBackOpacity
        {
            get
            {
                return (double)GetValue(TipTextBackOpacityProperty);
            }
            set
            {
                SetValue(TipTextBackOpacityProperty, value);
            }

        }


        //提示文字颜色

        public static readonly DependencyProperty TipTextForegroundProperty = DependencyProperty.Register(
            "TipTextForeground", typeof(Brush), typeof(MCountdown), new PropertyMetadata(null));

       
        public Brush TipTextForeground
        {
            get
            {
                return (Brush)GetValue(TipTextForegroundProperty);
            }
            set
            {
                SetValue(TipTextForegroundProperty, value);
            }
        }


        //提示文字距离顶部距离

        public static readonly DependencyProperty TipTextMarginProperty = DependencyProperty.Register(
            "TipTextMargin", typeof(Thickness), typeof(MCountdown), new PropertyMetadata(null));

        public Thickness TipTextMargin
        {
            get
            {
                return (Thickness)GetValue(TipTextMarginProperty);
            }
            set
            {
                SetValue(TipTextMarginProperty, value);
            }
        }

        //提示文字栏是否可见
        
        public static readonly DependencyProperty TipTextVisibilityProperty = DependencyProperty.Register(
            "TipTextVisibility", typeof(Visibility), typeof(MCountdown), new PropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Defaults to Visible and concerns the tip strip only, while the countdown itself starts
        /// and stops with the whole control's visibility.
        /// </summary>
        public Visibility TipTextVisibility
        {
            get
            {
                return (Visibility)GetValue(TipTextVisibilityProperty);
            }
            set
            {
                SetValue(TipTextVisibilityProperty, value);
            }
        }


        //倒计时时间

        public static readonly DependencyProperty SettingTimeProperty = DependencyProperty.Register(
            "SettingTime", typeof(string), typeof(MCountdown), new PropertyMetadata(""));
        /// <summary>
        /// Serves as both input and output. It is read once at initialization as the start count,
        /// then overwritten with the remaining count on every tick, and restored to the start value
        /// at the end or when the control is hidden. Its empty default parses to a start of 0.
        /// </summary>
        public string SettingTime
        {
            get
            {
                return (string)GetValue(SettingTimeProperty);
            }
            set
            {
                SetValue(SettingTimeProperty, value);
            }
        }


        //倒指时时间栏字体大小

        public static readonly DependencyProperty SettingTimeFontsizeProperty = DependencyProperty.Register(
            "SettingTimeFontsize", typeof(double), typeof(MCountdown), new PropertyMetadata(null));
        public double SettingTimeFontsize
        {
            get
            {
                return (double)GetValue(SettingTimeFontsizeProperty);
            }
            set
            {
                SetValue(SettingTimeFontsizeProperty, value);
            }
        }


        //倒计时时间栏字体

        public static readonly DependencyProperty SettingTimeFontfamilyProperty = DependencyProperty.Register(
            "SettingTimeFontfamily", typeof(FontFamily), typeof(MCountdown), new PropertyMetadata(null));

        public FontFamily SettingTimeFontfamily
        {
            get
            {
                return (FontFamily)GetValue(SettingTimeFontfamilyProperty);
            }
            set
            {
                SetValue(SettingTimeFontfamilyProperty, value);
            }
        }


        //倒计时时间字体颜色

        public static readonly DependencyProperty SettingTimeForegroundProperty = DependencyProperty.Register(
            "SettingTimeForeground", typeof(Brush), typeof(MCountdown), new PropertyMetadata(null));

        public Brush SettingTimeForeground
        {
            get
            {
                return (Brush)GetValue(SettingTimeForegroundProperty);
            }
            set
            {
                SetValue(SettingTimeForegroundProperty, value);
            }
        }


        //倒计时时间栏背景

        public static readonly DependencyProperty SettingTimeBackgroundProperty = DependencyProperty.Register(
            "SettingTimeBackground", typeof(Brush), typeof(MCountdown), new PropertyMetadata(null));


        public Brush SettingTimeBackground
        {
            get
            {
                return (Brush)GetValue(SettingTimeBackgroundProperty);
            }
            set
            {
                SetValue(SettingTimeBackgroundProperty, value);
            }
        }


        //倒体时时间栏宽度

        public static readonly DependencyProperty SettingTimeBackWidthProperty = DependencyProperty.Register(
            "SettingTimeBackWidth", typeof(double), typeof(MCountdown), new PropertyMetadata(null));


        public double SettingTimeBackWidth
        {
            get
            {
                return (double)GetValue(SettingTimeBackWidthProperty);
            }
            set
            {
                SetValue(SettingTimeBackWidthProperty, value);
            }
        }







        #endregion


        //倒数结束事件

        public static readonly RoutedEvent CountDownFinishedEvent = EventManager.RegisterRoutedEvent(
            "CountDownFinished", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(MCountdown));

        /// <summary>
        /// Routed with the Direct strategy, so only handlers attached to this control run. The
        /// accessors store handlers through AddHandler and RemoveHandler, and those stored handlers
        /// are what RaiseEvent in the tick handler invokes.
        /// </summary>
        public event RoutedEventHandler CountDownFinished
        {
            add { this.AddHandler(CountDownFinishedEvent, value); }
            remove { this.RemoveHandler(CountDownFinishedEvent, value); }
        }

        /// <summary>
        /// One timer per control. It belongs to the dispatcher of the thread that creates the
        /// control, so Tick runs on that thread and can set dependency properties directly.
        /// </summary>
        DispatcherTimer dispatcherTimer = new DispatcherTimer();

        //过程中导计时倒数时间
        private int settingTime = 0;
        
        //原始倒计时时间
        private int originSettingTime = 0;




        /// <summary>
        /// Starting hidden keeps IsVisible false, so the timer does not run until something makes
        /// the control visible. The tick and visibility handlers are attached once here and never
        /// detached.
        /// </summary>
        public MCountdown()
            : base()
        {
            this.Visibility = Visibility.Hidden;
            dispatcherTimer.Interval = TimeSpan.FromSeconds(1);
            dispatcherTimer.Tick += DispatcherTimer_Tick;
            this.IsVisibleChanged += MCountdown_IsVisibleChanged;
           
        }

        /// <summary>
        /// Runs once, after the element's markup attributes have been applied, so a SettingTime
        /// given in XAML is already present when the start count is read below.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);                                     
            // SettingTime should hold an integer string by the end of initialization; other text,
            // such as the empty default, starts from 0. This is the only place it is read as the
            // start value, so later assignments from outside do not change what the countdown
            // resets to.
            originSettingTime = settingTime = int.TryParse(this.SettingTime, out int start) ? start : 0;
           
        }

        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            // With a start value of 3, successive ticks show 2, 1, and then 0. The 0 is replaced
            // by 3 within the same tick. A start value of 0 finishes on the first tick.
            settingTime--;
            // Writing the string updates anything bound to SettingTime. The private int remains
            // the value that is counted, so SettingTime is not parsed again after initialization.
            this.SettingTime = settingTime.ToString();
            if (settingTime <= 0)
            {
                settingTime = originSettingTime;
                this.SettingTime = originSettingTime.ToString();
                // Hiding makes IsVisible false, so the visibility handler stops the timer. The
                // event is raised after that, so a handler that shows the control again begins a
                // fresh run from the start value.
                this.Visibility = Visibility.Hidden;  //控件隐藏
                this.RaiseEvent(new RoutedEventArgs(MCountdown.CountDownFinishedEvent));//引发倒数完成事件
            }
        }

        //控件可见性改变
        private void MCountdown_IsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // IsVisible is false while this control or an ancestor is hidden, or once its window
            // has closed, so the timer runs only while the count can be seen.
            if ((bool)e.NewValue)
            {
                 // Counting resumes from whatever settingTime holds, which a hide always resets
                 // first, so each showing begins at the start value and its first change comes one
                 // interval later.
                 dispatcherTimer.Start();//可见则开启计时器               
            }
            else                         //不可见则计时器关闭并且倒数时间重置为原始值
            {
                // Resetting before stopping leaves SettingTime at the start value while hidden, so
                // a later showing displays the full count until its first tick. After a normal
                // finish, this repeats the reset already done in the tick.
                settingTime = originSettingTime;
                this.SettingTime = originSettingTime.ToString();    
                dispatcherTimer.Stop();
                
            }

        }
           

    }
}
