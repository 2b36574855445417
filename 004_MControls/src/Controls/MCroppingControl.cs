/*
 * A rectangular selection frame that sits on a Canvas. It can be moved by dragging its border and
 * resized through eight edge and corner thumbs taken from its template. Its position is held on
 * the nearest ancestor ContentPresenter as Canvas.Left and Canvas.Top, and kept in step with
 * LeftTopPointX and LeftTopPointY in both directions; size changes set Width and Height. Template
 * parts are looked up in OnApplyTemplate, after which LineSize sets the border thickness and thumb
 * size, RotateAngle picks the resize cursors, and IsSelected drives a radio button. The ancestor
 * Canvas, found on Loaded, enables border dragging and limits moves and growth to the right and
 * downward.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Primitives;

namespace MControls.Controls
{
	/// <summary>
	/// Names and types of the parts GetControlFromStyle looks up in the applied template; a part
	/// the template lacks leaves its field null.
	/// </summary>
	[TemplatePart(Name="MainBorder", Type=typeof(System.Windows.Controls.Border))]
	[TemplatePart(Name="CheckRadioButton", Type=typeof(System.Windows.Controls.RadioButton))]
	[TemplatePart(Name="LeftTopThumb", Type=typeof(System.Windows.Controls.Primitives.Thumb))]
	[TemplatePart(Name="LeftCenterThumb", Type=typeof(System.Windows.Controls.Primitives.Thumb))]
	[TemplatePart(Name="LeftBottomThumb", Type=typeof(System.Windows.Controls.Primitives.Thumb))]
	[TemplatePart(Name="CenterTopThumb", Type=typeof(System.Windows.Controls.Primitives.Thumb))]
	[TemplatePart(Name="CenterBottomThumb", Type=typeof(System.Windows.Controls.Primitives.Thumb))]
	[TemplatePart(Name="RightTopThumb", Type=typeof(System.Windows.Controls.Primitives.Thumb))]
	[TemplatePart(Name="RightCenterThumb", Type=typeof(System.Windows.Controls.Primitives.Thumb))]
	[TemplatePart(Name="RightBottomThumb", Type=typeof(System.Windows.Controls.Primitives.Thumb))]
	public class MCroppingControl : System.Windows.Controls.Control
	{	private System.Windows.Controls.Border MainBorder;
		/// <summary>
		/// Assigned by GetControlFromStyle. The change callbacks test these fields for null to tell
		/// whether a template has been applied yet.
		/// </summary>
		private System.Windows.Controls.RadioButton CheckRadioButton;
		private System.Windows.Controls.Primitives.Thumb LeftTopThumb;
		private System.Windows.Controls.Primitives.Thumb LeftCenterThumb;
		private System.Windows.Controls.Primitives.Thumb LeftBottomThumb;
		private System.Windows.Controls.Primitives.Thumb CenterTopThumb;
		private System.Windows.Controls.Primitives.Thumb CenterBottomThumb;
		private System.Windows.Controls.Primitives.Thumb RightCenterThumb;
		private System.Windows.Controls.Primitives.Thumb RightTopThumb;
		private System.Windows.Controls.Primitives.Thumb RightBottomThumb;
		
		/// <summary>
		/// Side length of each thumb, and also the smallest width or height a resize may reach. The
		/// initial 10 equals the default LineSize of 2 times 5, and AdjustLineSize recomputes it.
		/// </summary>
		private double thumbSize = 10;
		/// <summary>
		/// True between a left-button press on the border and its release; MouseMove only moves the
		/// frame while it is set.
		/// </summary>
		private bool isDragMode = false;
		/// <summary>
		/// Nearest ancestor Canvas, found on Loaded. It is null before then, and border dragging
		/// does nothing while it is null.
		/// </summary>
		private Canvas parentCanvas;
		/// <summary>
		/// Last pointer position in canvas coordinates during a border drag; each move measures its
		/// offset from here.
		/// </summary>
		private Point startPoint;
		
		/// <summary>
		/// Mirrors the presenter's Canvas.Left. Setting it from outside moves the frame once it
		/// sits in a ContentPresenter, and the move and resize code writes it back after changing
		/// Canvas.Left.
		/// </summary>
		public static readonly DependencyProperty LeftTopPointXProperty = DependencyProperty.Register(
			"LeftTopPointX", typeof(double), typeof(MCroppingControl), new PropertyMetadata(0.0, new PropertyChangedCallback(LeftTopPointXChanged)));

		public static readonly DependencyProperty LeftTopPointYProperty = DependencyProperty.Register(
			"LeftTopPointY", typeof(double), typeof(MCroppingControl), new PropertyMetadata(0.0, new PropertyChangedCallback(LeftTopPointYChanged)));

		public static readonly DependencyProperty RotateAngleProperty = DependencyProperty.Register(
			"RotateAngle", typeof(double), typeof(MCroppingControl), new PropertyMetadata(0.0, new PropertyChangedCallback(RotateAngleChanged)));

		/// <summary>
		/// Border thickness in pixels; the thumb size is five times this value.
		/// </summary>
		public static readonly DependencyProperty LineSizeProperty = DependencyProperty.Register(
			"LineSize", typeof(int), typeof(MCroppingControl), new PropertyMetadata(2,new PropertyChangedCallback(LineSizeChanged)));

		/// <summary>
		/// Defaults to true and drives the IsChecked state of the template's radio button.
		/// </summary>
		public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
			"IsSelected", typeof(bool), typeof(MCroppingControl), new PropertyMetadata(true, new PropertyChangedCallback(IsSelectedChanged)));

		public int LineSize
		{
			get { return (int)GetValue(LineSizeProperty); }
			set { SetValue(LineSizeProperty, value); }
		}

		public double LeftTopPointX
		{
			get { return (double)GetValue(LeftTopPointXProperty); }
			set { SetValue(LeftTopPointXProperty, value); }
		}

		public double LeftTopPointY
		{
			get { return (double)GetValue(LeftTopPointYProperty); }
			set { SetValue(LeftTopPointYProperty, value); }
		}

		public double RotateAngle
		{
			get { return (double)GetValue(RotateAngleProperty); }
			set { SetValue(RotateAngleProperty, value); }
		}

		public bool IsSelected
		{
			get { return (bool)GetValue(IsSelectedProperty); }
			set { SetValue(IsSelectedProperty, value); }
		}
		public MCroppingControl()
		{
			this.Loaded += MCroppingControl_Loaded;
		}
		/// <summary>
		/// Before the template is applied there is no radio button and the change is only stored;
		/// GetControlFromStyle copies IsSelected over later. Once the radio button exists, each
		/// change also calls Focus.
		/// </summary>
		private static void IsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			MCroppingControl c = d as MCroppingControl;
			if (c == null || c.CheckRadioButton == null)
				return;
			bool isChecked = (bool)e.NewValue;
			c.CheckRadioButton.IsChecked = isChecked;
			c.Focus();
		}

		private static void LineSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			MCroppingControl myControl = (MCroppingControl)d;
			if (myControl == null)
				return;
			int lineSize = (int)e.NewValue;
			myControl.AdjustLineSize(lineSize);
		}

		/// <summary>
		/// With the default LineSize of 2, the border is 2 thick and the thumbs are 10 by 10. A
		/// negative margin of 5 pulls each thumb outward on the sides it touches, so it straddles
		/// the border. The MainBorder check covers calls made before the template is applied, and
		/// OnApplyTemplate runs this method again afterwards.
		/// </summary>
		private void AdjustLineSize(int lineSize)
		{
			if (MainBorder == null)
				return;
			MainBorder.BorderThickness = new Thickness(lineSize);
			thumbSize = lineSize * 5;
			double offset = thumbSize / 2;
			double negOffset = 0 - offset;

			LeftTopThumb.Width = thumbSize;
			LeftTopThumb.Height = thumbSize;
			LeftTopThumb.Margin = new Thickness(negOffset, negOffset, 0, 0);

			LeftCenterThumb.Width = thumbSize;
			LeftCenterThumb.Height = thumbSize;
			LeftCenterThumb.Margin = new Thickness(negOffset, 0, 0, 0);

			LeftBottomThumb.Width = thumbSize;
			LeftBottomThumb.Height = thumbSize;
			LeftBottomThumb.Margin = new Thickness(negOffset, 0, 0, negOffset);

			CenterTopThumb.Width = thumbSize;
			CenterTopThumb.Height = thumbSize;
			CenterTopThumb.Margin = new Thickness(0, negOffset, 0, 0);

			CenterBottomThumb.Width = thumbSize;
			CenterBottomThumb.Height = thumbSize;
			CenterBottomThumb.Margin = new Thickness(0, 0, 0, negOffset);

			RightTopThumb.Width = thumbSize;
			RightTopThumb.Height = thumbSize;
			RightTopThumb.Margin = new Thickness(0, negOffset, negOffset, 0);

			RightCenterThumb.Width = thumbSize;
			RightCenterThumb.Height = thumbSize;
			RightCenterThumb.Margin = new Thickness(0, 0, negOffset, 0);

			RightBottomThumb.Width = thumbSize;
			RightBottomThumb.Height = thumbSize;
			RightBottomThumb.Margin = new Thickness(0, 0, negOffset, negOffset);
		}

		private static void RotateAngleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			MCroppingControl myControl = (MCroppingControl)d;
			// A null LeftTopThumb means the template is not applied yet; OnApplyTemplate then sets
			// the cursors from RotateAngle.
			if (myControl.LeftTopThumb == null)
				return;
			double angle = (double)e.NewValue;
			myControl.AdjustThumbCursor(angle);
		}


		private void AdjustThumbCursor(double angle)
		{
			// The angle is divided by 90 and the remainder modulo 2 is tested. 90 and 270 give 1
			// and 3, so the horizontal and vertical cursors swap; 0 and 180 give 0 and 2 and keep
			// the normal set. An angle such as 45 gives 0.5 and also takes the swapped set.
			if (angle / 90 % 2 != 0)
			{
				LeftTopThumb.Cursor = Cursors.SizeNESW;
				LeftCenterThumb.Cursor = Cursors.SizeNS;
				LeftBottomThumb.Cursor = Cursors.SizeNWSE;

				CenterBottomThumb.Cursor = Cursors.SizeWE;
				CenterTopThumb.Cursor = Cursors.SizeWE;

				RightTopThumb.Cursor = Cursors.SizeNWSE;
				RightCenterThumb.Cursor = Cursors.SizeNS;
				RightBottomThumb.Cursor = Cursors.SizeNESW;
			}
			else
			{
				LeftTopThumb.Cursor = Cursors.SizeNWSE;
				LeftCenterThumb.Cursor = Cursors.SizeWE;
				LeftBottomThumb.Cursor = Cursors.SizeNESW;

				CenterBottomThumb.Cursor = Cursors.SizeNS;
				CenterTopThumb.Cursor = Cursors.SizeNS;

				RightTopThumb.Cursor = Cursors.SizeNESW;
				RightCenterThumb.Cursor = Cursors.SizeWE;
				RightBottomThumb.Cursor = Cursors.SizeNWSE;
			}
		}

		/// <summary>
		/// The Canvas lookup needs the visual tree, which is why it waits for Loaded rather than
		/// running in the constructor.
		/// </summary>
		void MCroppingControl_Loaded(object sender, RoutedEventArgs e)
		{
			this.Focus();
			parentCanvas = GetParent<Canvas>(sender as DependencyObject);
		}

		private static void LeftTopPointXChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			MCroppingControl myControl = (MCroppingControl)d;
			ContentPresenter parent = myControl.GetParent<ContentPresenter>(d);
			// Positioning goes to the presenter, because Canvas.Left/Top only affect the Canvas's
			// direct children. Before the control is in a visual tree there is no presenter, and
			// the value is only stored.
			if (parent != null)
				Canvas.SetLeft(parent, (double)e.NewValue);
		}

		private static void LeftTopPointYChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			MCroppingControl myControl = d as MCroppingControl;
			ContentPresenter parent = myControl.GetParent<ContentPresenter>(d);
			if (parent != null)
				Canvas.SetTop(parent, (double)e.NewValue);
		}

		/// <summary>
		/// The parts must be fetched first, because the cursor and line-size methods act on them.
		/// The current RotateAngle and LineSize are applied here because their change callbacks did
		/// nothing before a template existed.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			GetControlFromStyle();
			AdjustThumbCursor(RotateAngle);
			AdjustLineSize(LineSize);
		}


		private void GetControlFromStyle()
		{
			DependencyObject mainBorder = this.GetTemplateChild("MainBorder");
			if (mainBorder != null && mainBorder is Border)
			{
				MainBorder = mainBorder as Border;
				MainBorder.MouseLeftButtonDown += MainBorder_MouseDown;
				MainBorder.MouseMove += MainBorder_MouseMove;
				MainBorder.MouseLeftButtonUp += MainBorder_MouseUp;
			}

			DependencyObject radioButton = this.GetTemplateChild("CheckRadioButton");
			if (radioButton != null && radioButton is RadioButton)
			{
				CheckRadioButton = radioButton as RadioButton;
				// Template application gives the radio button the current IsSelected.
				CheckRadioButton.IsChecked = IsSelected;
			}

			DependencyObject leftTopThumb = this.GetTemplateChild("LeftTopThumb");
			if (leftTopThumb != null)
			{
				LeftTopThumb = leftTopThumb as Thumb;
				LeftTopThumb.DragDelta += new DragDeltaEventHandler(LeftTopThumb_DragDelta);
			}

			DependencyObject leftCenterThumb = this.GetTemplateChild("LeftCenterThumb");
			if (leftCenterThumb != null)
			{
				LeftCenterThumb = leftCenterThumb as Thumb;
				LeftCenterThumb.DragDelta += new DragDeltaEventHandler(LeftCenterThumb_DragDelta);
			}

			DependencyObject leftBottomThumb = this.GetTemplateChild("LeftBottomThumb");
			if (leftBottomThumb != null)
			{
				LeftBottomThumb = leftBottomThumb as Thumb;
				LeftBottomThumb.DragDelta += new DragDeltaEventHandler(LeftBottomThumb_DragDelta);
			}

			DependencyObject centerTopThumb = this.GetTemplateChild("CenterTopThumb");
			if (centerTopThumb != null)
			{
				CenterTopThumb = centerTopThumb as Thumb;
				CenterTopThumb.DragDelta += new DragDeltaEventHandler(CenterTopThumb_DragDelta);
			}

			DependencyObject centerBottomThumb = this.GetTemplateChild("CenterBottomThumb");
			if (centerBottomThumb != null)
			{
				CenterBottomThumb = centerBottomThumb as Thumb;
				CenterBottomThumb.DragDelta += new DragDeltaEventHandler(CenterBottomThumb_DragDelta);
			}

			DependencyObject rightTopThumb = this.GetTemplateChild("RightTopThumb");
			if (rightTopThumb != null)
			{
				RightTopThumb = rightTopThumb as Thumb;
				RightTopThumb.DragDelta += new DragDeltaEventHandler(RightTopThumb_DragDelta);
			}

			DependencyObject rightCenterThumb = this.GetTemplateChild("RightCenterThumb");
			if (rightCenterThumb != null)
			{
				RightCenterThumb = rightCenterThumb as Thumb;
				RightCenterThumb.DragDelta += new DragDeltaEventHandler(RightCenterThumb_DragDelta);
			}

			DependencyObject rightBottomThumb = this.GetTemplateChild("RightBottomThumb");
			if (rightBottomThumb != null)
			{
				RightBottomThumb = rightBottomThumb as Thumb;
				RightBottomThumb.DragDelta += new DragDeltaEventHandler(RightBottomThumb_DragDelta);
			}
		}

		/// <summary>
		/// Each handler maps a thumb to the edges it moves. Right and bottom edges change the size
		/// directly. Left and top edges shift the position and shrink the size by the same amount,
		/// so the opposite edge stays put.
		/// </summary>
		private void RightCenterThumb_DragDelta(object sender, DragDeltaEventArgs e)
		{
			UpdateWidth(e.HorizontalChange, true);
		}

		private void RightTopThumb_DragDelta(object sender, DragDeltaEventArgs e)
		{
			UpdateCanvasTopWithLimit(e.VerticalChange);
			UpdateWidth(e.HorizontalChange, true);
		}

		private void CenterBottomThumb_DragDelta(object sender, DragDeltaEventArgs e)
		{
			UpdateHeight(e.VerticalChange, true);
		}

		private void CenterTopThumb_DragDelta(object sender, DragDeltaEventArgs e)
		{
			UpdateCanvasTopWithLimit(e.VerticalChange);
		}

		private void RightBottomThumb_DragDelta(object sender, DragDeltaEventArgs e)
		{
			UpdateWidth(e.HorizontalChange, true);
			UpdateHeight(e.VerticalChange, true);
		}

		private void LeftBottomThumb_DragDelta(object sender, DragDeltaEventArgs e)
		{
			UpdateCanvasLeftWithLimit(e.HorizontalChange);
			UpdateHeight(e.VerticalChange, true);
		}

		private void LeftCenterThumb_DragDelta(object sender, DragDeltaEventArgs e)
		{
			UpdateCanvasLeftWithLimit(e.HorizontalChange);
		}

		private void LeftTopThumb_DragDelta(object sender, DragDeltaEventArgs e)
		{
			UpdateCanvasLeftWithLimit(e.HorizontalChange);
			UpdateCanvasTopWithLimit(e.VerticalChange);
		}

		/// <summary>
		/// With isAdd the offset is added, provided the new width stays above thumbSize and the
		/// right edge, taken from LeftTopPointX, stays within the canvas. Example: left 70, width
		/// 80, canvas 200 and offset +60 give a right edge of 210, so nothing changes. Without
		/// isAdd the offset is subtracted and only the minimum is checked, because the caller has
		/// already moved the left edge.
		/// </summary>
		private void UpdateWidth(double offsetW, bool isAdd)
		{

			if (isAdd)
			{
				if (this.ActualWidth - thumbSize > (0 - offsetW) &&
						 LeftTopPointX + this.ActualWidth + offsetW <= parentCanvas.ActualWidth)
					this.Width = this.ActualWidth + offsetW;
			}
			else
			{
				if (this.ActualWidth - thumbSize > offsetW)
					this.Width = this.ActualWidth - offsetW;
			}
		}

		/// <summary>
		/// Same rules as UpdateWidth on the vertical axis, using LeftTopPointY and the canvas
		/// height.
		/// </summary>
		private void UpdateHeight(double offsetH, bool isAdd)
		{
			if (isAdd)
			{
				if (this.ActualHeight - thumbSize > (0 - offsetH) &&
						 LeftTopPointY + this.ActualHeight + offsetH <= parentCanvas.ActualHeight)
					this.Height = this.ActualHeight + offsetH;
			}
			else
			{
				if (this.ActualHeight - thumbSize > offsetH)
					this.Height = this.ActualHeight - offsetH;
			}
		}

		/// <summary>
		/// Example: left 50, width 100, thumbSize 10. A drag of +20 passes 100 - 10 - 20 &gt; 0 and
		/// 70 &gt; 0, so the left becomes 70 and UpdateWidth sets the width to 80, keeping the
		/// right edge at 150. A drag of -60 would put the left at -10, so it is dropped and the
		/// width is left alone too.
		/// </summary>
		private void UpdateCanvasLeftWithLimit(double offsetX)
		{
			bool isSuccess = UpdateCanvasLeft(offsetX, isResize: true);
			if (isSuccess)
			{
				UpdateWidth(offsetX, isAdd: false);
			}
		}

		private bool UpdateCanvasLeft(double offsetX, bool isResize)
		{
			// A resize rejects steps that would leave the width at or below thumbSize.
			if (isResize && this.ActualWidth - thumbSize - offsetX <= 0)
				return false;
			ContentPresenter parent = GetParent<ContentPresenter>(this);
			if (parent == null)
				return false;
			double presenterleft = Canvas.GetLeft(parent);
			if (Double.IsNaN(presenterleft))
				presenterleft = 0;
			// The left edge may not reach 0, and in a move the right edge, at the current width,
			// may not reach the canvas width; a resize keeps the right edge where it is. A step
			// that would cross a limit is dropped whole, not clamped.
			if (presenterleft + offsetX <= 0 || (!isResize && (presenterleft + this.ActualWidth + offsetX) >= parentCanvas.ActualWidth))
				return false;
			double newLeft = presenterleft + offsetX;
			Canvas.SetLeft(parent, newLeft);
			// Writing LeftTopPointX runs its change callback, which sets the same Canvas.Left on
			// the presenter again, so the property and the presenter agree.
			LeftTopPointX = newLeft;
			return true;
		}

		/// <summary>
		/// Top-edge counterpart of UpdateCanvasLeftWithLimit: moving the top down by offsetY
		/// shrinks the height by the same amount, keeping the bottom edge fixed.
		/// </summary>
		private void UpdateCanvasTopWithLimit(double offsetY)
		{
			bool isSuccess = UpdateCanvasTop(offsetY, isResize: true);
			if (isSuccess)
			{
				UpdateHeight(offsetY, isAdd: false);
			}
		}

		/// <summary>
		/// Same limits as UpdateCanvasLeft on the vertical axis: the top must stay above 0 and, in
		/// a move, the bottom must stay below the canvas height.
		/// </summary>
		private bool UpdateCanvasTop(double offsetY, bool isResize)
		{
			if (isResize && this.ActualHeight - thumbSize - offsetY <= 0)
				return false;
			ContentPresenter parent = GetParent<ContentPresenter>(this);
			if (parent == null)
				return false;
			double presenterTop = Canvas.GetTop(parent);
			if (Double.IsNaN(presenterTop))
				presenterTop = 0;
			if (presenterTop + offsetY <= 0 || (!isResize && presenterTop + this.ActualHeight + offsetY >= parentCanvas.ActualHeight))
				return false;
			double newTop = presenterTop + offsetY;
			Canvas.SetTop(parent, newTop);
			LeftTopPointY = newTop;
			return true;
		}

		/// <summary>
		/// Releasing capture lets other elements receive the mouse again, and marking the event
		/// handled keeps the release from travelling further up the tree.
		/// </summary>
		private void MainBorder_MouseUp(object sender, MouseButtonEventArgs e)
		{
			UIElement element = sender as UIElement;
			element.ReleaseMouseCapture();
			isDragMode = false;
			e.Handled = true;
		}

		private void MainBorder_MouseMove(object sender, MouseEventArgs e)
		{
			if (parentCanvas != null)
			{
				if (e.LeftButton == MouseButtonState.Pressed && isDragMode)
				{
					// Offsets are measured from the previous event, not from the press. startPoint
					// advances even when UpdateCanvasLeft or UpdateCanvasTop rejects a step at an
					// edge, so a blocked distance is not made up later.
					Point nowPoint = e.GetPosition(parentCanvas);
					double offsetX = nowPoint.X - startPoint.X;
					double offsetY = nowPoint.Y - startPoint.Y;
					UpdateCanvasLeft(offsetX, isResize: false);
					UpdateCanvasTop(offsetY, isResize: false);
					startPoint = nowPoint;
				}
			}
		}

		private void MainBorder_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (parentCanvas != null)
			{
				UIElement element = sender as UIElement;
				// Capturing the mouse keeps MouseMove and the button release coming to the border
				// even when a fast drag outruns it. Checking the radio button here does not change
				// the IsSelected property.
				element.CaptureMouse();
				startPoint = e.GetPosition(parentCanvas);
				isDragMode = true;
				CheckRadioButton.IsChecked = true;
				this.Focus();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Returns the nearest ancestor of type T, searched from the parent upward, so the starting
		/// object itself never matches.
		/// </summary>
		private T GetParent<T>(DependencyObject dependencyObject) where T : DependencyObject
		{
			// Reaching the root without an ancestor of type T gives null.
			DependencyObject parentObject = VisualTreeHelper.GetParent(dependencyObject);
			if(parentObject!=null&&parentObject is T)
			{
				return parentObject as T ;
			}
			else 
				return parentObject == null ? null : GetParent<T>(parentObject);
		}
		/// <summary>
		/// Only passes the change to the base class; resizing is done through Width and Height in
		/// the update methods, not here.
		/// </summary>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{
			base.OnRenderSizeChanged(sizeInfo);
		}
	}
}
