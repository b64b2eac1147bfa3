// What Silverlight's XAML build step would generate from App.xaml.
using System;
using System.Windows;

namespace SilverlightApplication1
{
    public partial class App
    {
        private void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverlightApplication1;component/App.xaml", UriKind.Relative));
        }
    }
}
