// Stand-in for the chart control: binds its items by member name and draws the stacked bars as text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Unlike Telerik's RadChart, which renders the stacked bars as graphics, this stub writes one
    /// text line per item. Each line has the X category, then each non-null Y value as a range
    /// stacked on the values before it, such as "Series1 0..214850 Series5 214850..717450".
    /// </summary>
    public class RadChart : FrameworkElement
    {
        public List<SeriesMapping> SeriesMappings { get; } = new List<SeriesMapping>();

        public IEnumerable ItemsSource { get; set; }

        internal override void Draw(TextWriter screen)
        {
            foreach (var item in ItemsSource)
            {
                var line = Value(item, SeriesMappings[0].Field(DataPointMember.XCategory)) + ":";
                var top = 0.0;
                foreach (var mapping in SeriesMappings)
                {
                    var field = mapping.Field(DataPointMember.YValue);
                    var value = Value(item, field);
                    if (value != null)
                    {
                        var bottom = top;
                        top += Convert.ToDouble(value);
                        line += $" {field} {bottom}..{top}";
                    }
                }
                screen.WriteLine(line);
            }
        }

        private static object Value(object item, string field) => item.GetType().GetProperty(field)?.GetValue(item);
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public enum DataPointMember
    {
        XCategory,
        YValue
    }

    public class StackedBarSeriesDefinition
    {
    }

    public class SeriesMapping
    {
        public StackedBarSeriesDefinition SeriesDefinition { get; set; }

        public List<ItemMapping> ItemMappings { get; } = new List<ItemMapping>();

        internal string Field(DataPointMember member) => ItemMappings.First(m => m.DataPointMember == member).FieldName;
    }

    public class ItemMapping
    {
        public ItemMapping(string fieldName, DataPointMember dataPointMember)
        {
            FieldName = fieldName;
            DataPointMember = dataPointMember;
        }

        public string FieldName { get; }

        public DataPointMember DataPointMember { get; }
    }
}
