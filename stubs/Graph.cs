// Stand-in for the MS Graph COM interop: a chart that keeps its datasheet in memory. Only the members Form1 uses.
using System.Collections.Generic;
using System.IO;

namespace Graph
{
    public enum XlChartType { xlCylinderColClustered }

    public class Chart
    {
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
        private readonly Dictionary<int, Dictionary<int, object>> rows = new Dictionary<int, Dictionary<int, object>>();

        public object this[int row, int column]
        {
            get
            {
                object value = null;
                if (rows.ContainsKey(row))
                    rows[row].TryGetValue(column, out value);
                return value;
            }
            set
            {
                if (!rows.ContainsKey(row))
                    rows[row] = new Dictionary<int, object>();
                rows[row][column] = value;
            }
        }

        public void Clear()
        {
            rows.Clear();
        }

        // One datasheet row a line, cells tab-separated from column 1.
        internal void Write(TextWriter writer)
        {
            int lastRow = 0, lastColumn = 0;
            foreach (KeyValuePair<int, Dictionary<int, object>> row in rows)
            {
                lastRow = System.Math.Max(lastRow, row.Key);
                foreach (int column in row.Value.Keys)
                    lastColumn = System.Math.Max(lastColumn, column);
            }
            for (int row = 1; row <= lastRow; row++)
            {
                string[] cells = new string[lastColumn];
                for (int column = 1; column <= lastColumn; column++)
                    cells[column - 1] = System.Convert.ToString(this[row, column]);
                writer.WriteLine(string.Join("\t", cells));
            }
        }
    }
}
