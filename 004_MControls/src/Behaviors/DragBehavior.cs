using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace MControls.Behaviors
{
    /// <summary>
    /// Represents a behavior that enables dragging a window.
    /// </summary>
    public class DragBehavior : Behavior<FrameworkElement>
    {
        private Window _parentWindow = null;

        /// <summary>
        /// Called after the behavior is attached to an AssociatedObject.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();

            // In markup the element is not yet in a window when this runs; the handler then looks
            // the window up at the first press.
            _parentWindow = GetParentWindow(AssociatedObject);

            // Uses the preview event so the drag starts even when a child element handles the
            // mouse-down itself.
            AssociatedObject.PreviewMouseLeftButtonDown += AssociatedObject_PreviewMouseLeftButtonDown;
        }

        private void AssociatedObject_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove requires the left button to be down; it is only called from the
            // left-button-down handler.
            if (_parentWindow == null)
                _parentWindow = GetParentWindow(AssociatedObject);
            _parentWindow?.DragMove();
        }

        private static Window GetParentWindow(DependencyObject attachedElement)
        {
            return Window.GetWindow(attachedElement);
        }

        /// <summary>
        /// Called when the behavior is being detached from its AssociatedObject,
        /// but before it has actually occurred.
        /// </summary>
        protected override void OnDetaching()
        {
            AssociatedObject.PreviewMouseLeftButtonDown -= AssociatedObject_PreviewMouseLeftButtonDown;
            _parentWindow = null;
        }
    }

}
