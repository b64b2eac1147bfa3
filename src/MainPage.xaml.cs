/*
 * Builds a fixed table of eight categories with five nullable values each, adds one stacked bar
 * series mapping per value column to RadChart1, and then binds the table as the chart's items
 * source. A null entry gives that category no value in that series, and Category3 and Category6
 * are null in every column.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace SilverlightApplication1
{
    public partial class MainPage : UserControl
    {

        private System.Random rand = new System.Random(123456);

        #region Constructor

        public MainPage()
        {


            InitializeComponent();
  
            var  chartDatas = new List<ChartData>
                   {

 

new ChartData{Category="Category1",
Series1=214850,
Series2=null,
Series3=null,
Series4=null,
Series5=502600},


new ChartData{Category="Category2",
Series1=4460000,
Series2=1600000,
Series3=0,
Series4=7900,
Series5=265480},

new ChartData{Category="Category3",
Series1=null,
Series2=null,
Series3=null,
Series4=null,
Series5=null},

new ChartData{Category="Category4",
Series1=null,
Series2=3090000,
Series3=3900000,
Series4=1690000,
Series5=2340000},

new ChartData{Category="Category5",
Series1=562390,
Series2=280140,
Series3=1060000,
Series4=39850,
Series5=150320},

new ChartData{Category="Category6",
Series1=null,
Series2=null,
Series3=null,
Series4=null,
Series5=null},


new ChartData{Category="Category7",
Series1=3200000,
Series2= 4100000,
Series3=2850000,
Series4=null,
Series5=1860000},

new ChartData{Category="Category8",
Series1=7000000,
Series2= 3740000,
Series3=null,
Series4=2230000,
Series5=1020000}

                   };
             

            // i runs from 1 to 5, producing the property names Series1 through Series5, so each
            // ChartData value column becomes its own stacked series.
            for (int i = 1; i < 6; i++)
            {
                var mapping = new SeriesMapping();
                mapping.SeriesDefinition = new StackedBarSeriesDefinition();

                mapping.ItemMappings.Add(new ItemMapping("Category", DataPointMember.XCategory));
                // The value is bound by property name string, so a renamed ChartData property must
                // be matched here or the mapping will not find it.
                mapping.ItemMappings.Add(new ItemMapping("Series" + i, DataPointMember.YValue));

                RadChart1.SeriesMappings.Add(mapping);
            }


            RadChart1.ItemsSource = chartDatas;

        }










        #endregion




   
    }








    /// <summary>
    /// One chart row: Category supplies the X category, and each nullable SeriesN holds that
    /// category's value for series N, matched by name in the mapping loop.
    /// </summary>
    public class ChartData
    {

        public string Category
        {
            get;
            set;
        }

        public double? Series1
        {
            get;
            set;
        }

        public double? Series2
        {
            get;
            set;
        }


        public double? Series3
        {
            get;
            set;
        }


        public double? Series4
        {
            get;
            set;
        }

        public double? Series5
        {
            get;
            set;
        }


    }




















}
