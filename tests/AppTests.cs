/*
 * Runs the whole application through App.Run and checks what reaches the output. One test reads
 * the chart's text lines, and the other checks that an exception thrown during Startup is written
 * to standard error as a script.
 */
using System;
using System.IO;
using Xunit;

namespace SilverlightApplication1
{
    public class AppTests
    {
        [Fact]
        public void DrawsTheStackedBarChart()
        {
            var screen = new StringWriter();
            new App().Run(screen);
            var lines = screen.ToString().Split(Environment.NewLine);
            Assert.Equal("Category1: Series1 0..214850 Series5 214850..717450", lines[0]);
            Assert.Equal("Category2: Series1 0..4460000 Series2 4460000..6060000 Series3 6060000..6060000 Series4 6060000..6067900 Series5 6067900..6333380", lines[1]);
            // An item whose Y values are all null gives only its category and colon.
            Assert.Equal("Category3:", lines[2]);
            Assert.Equal("Category8: Series1 0..7000000 Series2 7000000..10740000 Series4 10740000..12970000 Series5 12970000..13990000", lines[7]);
        }

        [Fact]
        public void ReportsAnUnhandledErrorToThePage()
        {
            var error = new StringWriter();
            // The page script from Eval goes to standard error, so the test captures it here.
            Console.SetError(error);
            var app = new App();
            app.Startup += (sender, e) => throw new InvalidOperationException("a \"b\"\r\nc");
            app.Run(TextWriter.Null);
            // The test expects the double quotes to become single quotes and the CR LF pair to
            // become an escaped \n.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b'\\nc", error.ToString());
            Assert.EndsWith("\");" + Environment.NewLine, error.ToString());
        }
    }
}
