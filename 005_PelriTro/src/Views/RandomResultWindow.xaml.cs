/*
 * Window with signed and unsigned lists whose item style depends on the product name set at
 * startup.
 */
using System.Windows;

namespace PelriTro.Views
{
    /// <summary>
    /// RandomResultWindow.xaml 的交互逻辑
    /// </summary>
    public partial class RandomResultWindow : Window
    {
        public RandomResultWindow()
        {
            InitializeComponent();
            // Compared lowercased, so "PelriTro" or "PELRITRO" both pick the 3D item style, and
            // any other name gets the plain one.
            if (App.ProductName.ToLower() == "pelritro")
            {
                this.SignedListView.ItemContainerStyle = (Style)Application.Current.Resources["3D_RandomSelectItem"];
                this.UnsignedListView.ItemContainerStyle = (Style)Application.Current.Resources["3D_RandomSelectItem"];
            }
            else
            {
                this.SignedListView.ItemContainerStyle = (Style)Application.Current.Resources["RandomSelectItem"];
                this.UnsignedListView.ItemContainerStyle = (Style)Application.Current.Resources["RandomSelectItem"];
            }
        }
    }
}
