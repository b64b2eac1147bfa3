// Stand-in for the Silverlight plug-in: the System.Windows types that the application calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            var xaml = Assembly.Load(parts[0]).GetManifestResourceStream(parts[0] + "." + parts[1]);
            // Unlike Silverlight's LoadComponent, which applies every XAML attribute and property
            // element, this stub builds only the element tree. It records x:Name and skips any
            // element whose name contains a dot.
            Build(component, XElement.Load(xaml), component as FrameworkElement);
        }

        private static void Build(object parent, XElement element, FrameworkElement scope)
        {
            foreach (var child in element.Elements().Where(e => !e.Name.LocalName.Contains('.')))
            {
                var item = (UIElement)Activator.CreateInstance(typeof(Application).Assembly.GetTypes().First(t => t.Name == child.Name.LocalName));
                var name = (string)child.Attribute(XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml"));
                if (name != null)
                {
                    scope.Names[name] = item;
                }
                if (parent is Grid grid)
                {
                    grid.Children.Add(item);
                }
                else
                {
                    ((UserControl)parent).Content = item;
                }
                Build(item, child, scope);
            }
        }

        public void Run(TextWriter screen)
        {
            Dispatch(() => Startup?.Invoke(this, new StartupEventArgs()));
            var pending = Deployment.Current.Dispatcher.Pending;
            while (pending.Count > 0)
            {
                Dispatch(pending.Dequeue());
            }
            RootVisual?.Draw(screen);
            Exit?.Invoke(this, EventArgs.Empty);
        }

        private void Dispatch(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                UnhandledException?.Invoke(this, args);
                if (!args.Handled)
                {
                    throw;
                }
            }
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class UIElement
    {
        internal virtual void Draw(TextWriter screen)
        {
        }
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public object FindName(string name) => Names.GetValueOrDefault(name);
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }

        internal override void Draw(TextWriter screen) => Content?.Draw(screen);
    }

    public class Grid : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        internal override void Draw(TextWriter screen) => Children.ForEach(child => child.Draw(screen));
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal readonly Queue<Action> Pending = new Queue<Action>();

        /// <summary>
        /// Unlike Silverlight's BeginInvoke, which returns a DispatcherOperation and runs the
        /// action on the UI thread, this stub only queues it; Run drains the queue once Startup
        /// returns.
        /// </summary>
        public void BeginInvoke(Action action) => Pending.Enqueue(action);
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// Unlike Silverlight, where Eval runs the script in the browser page, this stub writes the
        /// script to standard error and returns null.
        /// </summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
