// Stand-in for the MS Graph COM interop: a chart that keeps its datasheet in memory. Only the members Form1 uses.
using System;
using System.Collections.Generic;
using System.IO;

namespace Graph
{
    public enum XlChartType { xlCylinderColClustered }

    public class Chart
    {
        /// <summary>
        /// Here ChartType, HasTitle, HasLegend, HasDataTable and the font sizes and colours only
        /// hold what is set, whereas in MS Graph setting them changes how the chart is drawn.
        /// </summary>
        public XlChartType ChartType { get; set; }
        public bool HasTitle { get; set; }
        public bool HasLegend { get; set; }
        public bool HasDataTable { get; set; }
        public ChartArea ChartArea { get; } = new ChartArea();
        public Application Application { get; } = new Application();
    }

    public class ChartArea
    {
        public Font Font { get; } = new Font();
    }

    public class Font
    {
        public object Size { get; set; }
        public object Color { get; set; }
    }

    public class Application
    {
        public bool ShowChartTipNames { get; set; }
        public bool ShowChartTipValues { get; set; }
        public DataSheet DataSheet { get; } = new DataSheet();
    }

    public class DataSheet
    {
        public Range Cells { get; } = new Range();
    }

    public class Range
    {
        private readonly Dictionary<Tuple<int, int>, object> cells = new Dictionary<Tuple<int, int>, object>();

        public object this[int row, int column]
        {
            get
            {
                object value;
                cells.TryGetValue(Tuple.Create(row, column), out value);
                return value;
            }
            set { cells[Tuple.Create(row, column)] = value; }
        }

        public void Clear()
        {
            cells.Clear();
        }

        // One datasheet row a line, cells tab-separated from column 1.
        internal void Write(TextWriter writer)
        {
            int lastRow = 0, lastColumn = 0;
            foreach (Tuple<int, int> cell in cells.Keys)
            {
                lastRow = Math.Max(lastRow, cell.Item1);
                lastColumn = Math.Max(lastColumn, cell.Item2);
            }
            for (int row = 1; row <= lastRow; row++)
            {
                string[] line = new string[lastColumn];
                for (int column = 1; column <= lastColumn; column++)
                    line[column - 1] = Convert.ToString(this[row, column]);
                writer.WriteLine(string.Join("\t", line));
            }
        }
    }
}
