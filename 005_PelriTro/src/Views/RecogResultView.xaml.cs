/*
 * A WPF user control that draws recognition results on the canvas SourceCanvas, as outlined
 * polygons with read-only text labels. Assigning a collection to RecogPoints runs a callback that,
 * for each RectModel, builds a closed outline from its four corners and a label reading
 * "Id_StudentName" above it. Before adding them, it removes any earlier polygon or label whose Tag
 * matches the same Id, so a redraw replaces rather than duplicates. Setting IsClear to true
 * empties the collection and the canvas, then sets IsClear back to false. IsDataChanged is set to
 * false once a non-null collection has been handled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PelriTro.Models;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Windows.Shapes;

namespace PelriTro.Views
{
    /// <summary>
    /// RecogResultView.xaml 的交互逻辑
    /// </summary>
    public partial class RecogResultView : UserControl
    {
        public RecogResultView()
        {
            InitializeComponent();
        }

        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        public bool IsClear
        {
            get { return (bool)GetValue(IsClearProperty); }
            set { SetValue(IsClearProperty, value); }
        }
        /// <summary>
        /// Because the callback sets the value back to false, each assignment of true acts as a
        /// one-shot clear command.
        /// </summary>
        public static readonly DependencyProperty IsClearProperty =
            DependencyProperty.Register("IsClear", typeof(bool), typeof(RecogResultView), new FrameworkPropertyMetadata(new PropertyChangedCallback(IsClearChanged)));

        static void IsClearChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RecogResultView recog = d as RecogResultView;
            if (recog == null) return;
            // Only a change to true does anything; the reset to false below re-enters this
            // callback, which then falls through.
            if (recog.IsClear)
            {
                // Clear empties the existing collection in place without assigning RecogPoints, so
                // RecogPointsChangedCallback does not run.
                if (recog.RecogPoints != null)
                    recog.RecogPoints.Clear();
                // Removes every child, including outlines and labels whose Tag is null.
                recog.SourceCanvas.Children.Clear();
                recog.IsClear = false;
            }
        }

        public double OrignalWidth
        {
            get { return (double)GetValue(OrignalWidthProperty); }
            set { SetValue(OrignalWidthProperty, value); }
        }

        // Using a DependencyProperty as the backing store for OrignalWidth.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty OrignalWidthProperty =
            DependencyProperty.Register("OrignalWidth", typeof(double), typeof(RecogResultView));

        public double OrignalHeight
        {
            get { return (double)GetValue(OrignalHeightProperty); }
            set { SetValue(OrignalHeightProperty, value); }
        }

        // Using a DependencyProperty as the backing store for OrignalHeight.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty OrignalHeightProperty =
            DependencyProperty.Register("OrignalHeight", typeof(double), typeof(RecogResultView));

        public bool IsDataChanged
        {
            get { return (bool)GetValue(IsDataChangedProperty); }
            set { SetValue(IsDataChangedProperty, value); }
        }

        // Using a DependencyProperty as the backing store for IsDataChanged.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsDataChangedProperty =
            DependencyProperty.Register("IsDataChanged", typeof(bool), typeof(RecogResultView));

        public ObservableCollection<RectModel> RecogPoints
        {
            get { return (ObservableCollection<RectModel>)GetValue(RecogPointsProperty); }
            set { SetValue(RecogPointsProperty, value); }
        }
        // Using a DependencyProperty as the backing store for RecogPoints.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RecogPointsProperty =
            DependencyProperty.Register("RecogPoints", typeof(ObservableCollection<RectModel>), typeof(RecogResultView)
            , new FrameworkPropertyMetadata(new PropertyChangedCallback(RecogPointsChangedCallback)));
        public static void RecogPointsChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RecogResultView recog = d as RecogResultView;
            if (recog == null) return;
            try
            {
                var collect = recog.RecogPoints;
                // Returning here skips the IsDataChanged reset at the end.
                if (collect == null) return;
                foreach (var item in collect)
                {
                    // The first corner is repeated as the last point, so the outline ends where it
                    // started.
                    var polygon = new Polygon()
                    {
                        Points = new PointCollection()
                        {
                            new Point(){X=item.LeftTop.X,Y=item.LeftTop.Y },
                            new Point(){X=item.RightTop.X,Y=item.RightTop.Y},
                            new Point(){X=item.RightBottom.X,Y=item.RightBottom.Y},
                            new Point(){X=item.LeftBottom.X,Y=item.LeftBottom.Y},
                            new Point(){X=item.LeftTop.X,Y=item.LeftTop.Y}
                        },                        
                        StrokeLineJoin = PenLineJoin.Round,
                        Stroke = (SolidColorBrush)App.Current.Resources["RecogRectStroke"],
                        StrokeThickness = 2
                    };
                    // The Id in Tag lets a later redraw of the same Id find and replace this
                    // outline.
                    polygon.Tag = item.Id;
                    var text = new TextBox()
                    {
                        IsReadOnly = true,
                        Background = Brushes.Transparent,
                        BorderBrush = (SolidColorBrush)App.Current.Resources["RecogRectStroke"],
                        BorderThickness = new Thickness(0),
                        Text = item.Id + "_" + item.StudentName,
                        FontSize = 30,
                        Tag = item.Id,
                        Foreground = (SolidColorBrush)App.Current.Resources["RecogRectStroke"]
                    };
                    // For example, with LeftTop (100, 400) and RightTop (300, 400), the label's
                    // left edge sits at x = 200 and its top at y = 300: the midpoint of the top
                    // edge, 100 units above it.
                    Canvas.SetLeft(text, (item.LeftTop.X + item.RightTop.X) / 2);
                    Canvas.SetTop(text, item.LeftTop.Y-100);
                    if (recog.SourceCanvas.Children.Count>0)
                    {
                        System.Collections.Generic.List<TextBox> textlist = new System.Collections.Generic.List<TextBox>();
                        System.Collections.Generic.List<Polygon> polygonlist = new System.Collections.Generic.List<Polygon>();
                        for (int i = 0; i < recog.SourceCanvas.Children.Count; i++)
                        {
                            // A TextBox or Polygon drawn for an item with no Id has a null Tag,
                            // which is compared as null here; such pairs are never removed below.
                            if (recog.SourceCanvas.Children[i] is TextBox)
                            {
                                TextBox temp = recog.SourceCanvas.Children[i] as TextBox;
                                // Tags are compared as strings, so an Id matches whatever its
                                // Tag's ToString returns.
                                if (temp.Tag?.ToString()==item.Id)
                                {
                                    textlist.Add(temp);
                                }   
                            }
                            if (recog.SourceCanvas.Children[i] is Polygon)
                            {
                                Polygon temp = recog.SourceCanvas.Children[i] as Polygon;
                                if (temp.Tag?.ToString() == item.Id)
                                {
                                    polygonlist.Add(temp);
                                }
                            }
                        }
                        // Matches are removed only after the indexed scan ends, so Children does
                        // not shift under the loop.
                        if (textlist!=null&&textlist.Count>0)
                        {
                            foreach (var text2 in textlist)
                            {
                                // Only children whose Tag has non-empty text are removed.
                                if (text2.Tag!=null&&!string.IsNullOrEmpty(text2.Tag.ToString()))
                                {
                                    recog.SourceCanvas.Children.Remove(text2);
                                }
                            }
                        }
                        if (polygonlist != null && polygonlist.Count > 0)
                        {
                            foreach (var polygon2 in polygonlist)
                            {
                                if (polygon2.Tag != null && !string.IsNullOrEmpty(polygon2.Tag.ToString()))
                                {
                                    recog.SourceCanvas.Children.Remove(polygon2);
                                }
                            }
                        }
                    }
                    // The label is added before the polygon. With equal ZIndex, later children
                    // render on top, so the outline is drawn over the label.
                    recog.SourceCanvas.Children.Add(text);
                    recog.SourceCanvas.Children.Add(polygon);             
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop. Items drawn before the failing one stay on the
                // canvas, and only the message is logged.
                MToolkit.Log.LogHelper.LogInfo(ex.Message);
            }
            // This is reached after a full pass or after a caught exception.
            recog.IsDataChanged = false;
        }
    }
}
