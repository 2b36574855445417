using System.Windows;
using MControls.Behaviors;
using MControls.Controls;

namespace MControlsExample
{
    public partial class ExampleWindow : Window
    {
        public ExampleWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The window is found when the behavior attaches, so it attaches once the content is in
            // it; on the bar only, since a drag takes the mouse from the controls under it.
            new DragBehavior().Attach(this.TitleBar);
            // MCountdown runs while it is visible and hides itself at zero.
            this.Countdown.Visibility = Visibility.Visible;
        }

        private void TimingButton_Click(object sender, RoutedEventArgs e)
        {
            ((TimingButton)sender).StartTiming = true;
        }
    }
}
