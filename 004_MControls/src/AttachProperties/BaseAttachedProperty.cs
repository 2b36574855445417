using System;
using System.Windows;

namespace MControls.AttachProperties
{
    /// <summary>
    /// 附加属性模版类
    /// </summary>
    /// <typeparam name="Parent">依赖附加属性的类型</typeparam>
    /// <typeparam name="Property">属性的类型</typeparam>
    public abstract class BaseAttachedProperty<Parent, Property>
        where Parent :
            BaseAttachedProperty<Parent, Property>, new()
    {
        #region Public Properties

        #region Instance

        /// <summary>
        /// Singleton of the Attached Property that exposes
        /// an instance of the class to be used around the system
        /// </summary>
        public static Parent Instance
        {
            // One instance per derived type, created by the new() constraint; the static callback
            // forwards every change to it.
            get;
            private set;
        } = new Parent();

        #endregion Instance

        #region Value

        // Value Attached Property
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.RegisterAttached(
                "Value",
                typeof(Property),
                typeof(BaseAttachedProperty<Parent, Property>),
                new PropertyMetadata(new PropertyChangedCallback(OnValuePropertyChanged)));

        // Get: Extracts the actual value for the Value attached property
        public static Property GetValue(DependencyObject obj) => (Property)obj.GetValue(ValueProperty);
        // Set: Invokes on the assignment for the Value attached property value
        public static void SetValue(DependencyObject obj, Property value) => obj.SetValue(ValueProperty, value);

        // Handles changes to the Value property.
        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Each closed generic type has its own ValueProperty and Instance, so the attached
            // property "Value" of one derived class is separate from another's.
            Instance.OnValueChanged(d, e);

            // The virtual override runs first, then any handlers added to ValueChanged; the
            // default empty delegate means it is never null.
            Instance.ValueChanged(d, e);
        }

        /// <summary>
        /// Value property changed handler.
        /// </summary>
        /// <param name="sender">DependencyObject that fired the event.</param>
        /// <param name="e">A structure that contains the event data.</param>
        public virtual void OnValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) { }

        /// <summary>
        /// Value property changed event.
        /// </summary>
        public Action<DependencyObject, DependencyPropertyChangedEventArgs> ValueChanged = (sender, e) => { };

        #endregion Value
        #endregion Public Properties
    }
}
