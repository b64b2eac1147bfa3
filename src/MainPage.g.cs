// What Silverlight's XAML build step would generate from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace SilverlightApplication1
{
    public partial class MainPage
    {
        internal Grid LayoutRoot;
        internal RadChart RadChart1;

        private void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApplication1;component/MainPage.xaml", UriKind.Relative));
            LayoutRoot = (Grid)FindName("LayoutRoot");
            RadChart1 = (RadChart)FindName("RadChart1");
        }
    }
}
