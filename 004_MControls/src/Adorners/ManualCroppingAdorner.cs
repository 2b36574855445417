/*
 * Draws a red outline rectangle of a set size over the adorned element, moved by a left and top
 * offset that is turned by RotateAngle degrees. UpdateSize and the two offset setters store their
 * value and then ask the containing AdornerLayer to update and redraw. GetDesiredTransform places
 * the drawing, and OnRender only draws at the origin.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace MControls.Adorners
{
    public class ManualCroppingAdorner : Adorner
    {
        private double _leftOffset;
        private double _topOffset;
        /// <summary>
        /// Angle in degrees; GetDesiredTransform converts it to radians before use.
        /// </summary>
        private double _rotateAngle;
        private Size rectangleSize;
        private SolidColorBrush renderBrush = new SolidColorBrush(Colors.Transparent);
        private Pen renderPen = new Pen(new SolidColorBrush(Colors.Red), 5);

        public ManualCroppingAdorner(UIElement adornedElement)
            : base(adornedElement)
        { }

        /// <summary>
        /// DrawingVisual Size
        /// </summary>
        public virtual void UpdateSize(Size size)
        {
            rectangleSize = size;
            UpdatePosition();
        }

        /// <summary>
        /// implement OnRender
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // A Rect built from a Size starts at (0,0), so the position comes only from
            // GetDesiredTransform. The 5-unit pen is centred on the edge, so half its width lies
            // outside the size.
            Rect rect = new Rect(rectangleSize);
            drawingContext.DrawRectangle(renderBrush, renderPen, rect);
        }

        /// <summary>
        /// update adorner position
        /// </summary>
        private void UpdatePosition()
        {
            // Parent is an AdornerLayer only once the adorner has been added to one; before that
            // the null check skips the update.
            AdornerLayer layer = this.Parent as AdornerLayer;
            layer?.Update(AdornedElement);
        }

        /// <summary>
        /// update position of the Adorner
        /// </summary>
        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            GeneralTransformGroup result = new GeneralTransformGroup();
            // The layer's own transform goes first and the offset translation second, so the
            // offset is applied on top of the element's placement.
            result.Children.Add(base.GetDesiredTransform(transform));

            // Example: angle 90, LeftOffset 10 and TopOffset 0 give cos 0 and sin 1, so dx = 0 and
            // dy = 10, and the offset turns with the angle.
            double angle = RotateAngle * Math.PI / 180.0;
            double cos = Math.Cos(angle);
            double sin = Math.Sin(angle);
            double dx = _leftOffset * cos - _topOffset * sin;
            double dy = _topOffset * cos + _leftOffset * sin;
            result.Children.Add(new TranslateTransform(dx, dy));

            return result;
        }

        
        /// <summary>
        /// LeftOffset
        /// </summary>
        public double LeftOffset
        {
            get
            {
                return _leftOffset;
            }
            set
            {
                _leftOffset = value;
                UpdatePosition();
            }
        }

        /// <summary>
        /// TopOffset
        /// </summary>
        public double TopOffset
        {
            get
            {
                return _topOffset;
            }
            set
            {
                _topOffset = value;
                UpdatePosition();
            }
        }

        /// <summary>
        /// RotateAngle
        /// </summary>
        public double RotateAngle
        {
            get
            {
                return _rotateAngle;
            }
            set
            {
                _rotateAngle = value;
            }
        }
    }
}
