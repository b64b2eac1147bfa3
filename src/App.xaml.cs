/*
 * Hooks the application's lifecycle events in the constructor, shows MainPage as the root visual
 * on startup, and, when no debugger is attached, hands unhandled exceptions to the hosting browser
 * page as a JavaScript error.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace SilverlightApplication1
{
    public partial class App : Application
    {

        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using the browser's exception mechanism
            if (!Debugger.IsAttached)
            {
                // Marking the exception handled keeps the plugin running, and the report is queued
                // on the dispatcher so it runs after this handler returns.
                e.Handled = true;
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Double quotes become single quotes and CRLF becomes a literal backslash-n, so
                // the message can sit inside the double-quoted script string built below.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", "\\n");

                // If building or evaluating the script fails, the empty catch swallows the error.
                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }

            catch (Exception)
            {
            }
        }
    }
}
