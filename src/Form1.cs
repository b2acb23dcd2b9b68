/*
 * Builds PowerPoint slides, each holding one cylinder column chart, from the first worksheet of an
 * Excel file, and runs a simple per-user licence check. On load, CreateReg makes sure a random
 * registration key and a licence value exist in the registry, and IsRegs decides whether the
 * "Enter License Key" link is shown. The horizontal and vertical handlers read the sheet through
 * OLE DB into a DataTable. They make one slide per data row or per value column, in a new
 * presentation from Template.pot or after a chosen slide of an existing .ppt file. Without a valid
 * licence, only the first row or column is charted.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Office.Core;
using PowerPoint;
using Graph;
using Microsoft.Win32;
namespace AutoPPTGraph
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starts false and is changed only by lnRegs_Click; the chart handlers use it only to
        /// choose whether to show the trial message, while the real slide limit comes from IsRegs.
        /// </summary>
        private bool trial;
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shows the target-file panel (file box, browse button and slide number) only while "Add
        /// to existing file" is ticked, and hides it again when it is cleared.
        /// </summary>
        private void chkExsFile_CheckedChanged(object sender, EventArgs e)
        {
            if (chkExsFile.Checked)
                FileParamPanel.Visible = true;
            else
                FileParamPanel.Visible = false;
        }
        /// <summary>
        /// Seeds the registry values the rest of the form reads, so it must run before TheRight or
        /// IsRegs. Existing values are never overwritten, so the registration key stays the same
        /// across runs.
        /// </summary>
        public static void CreateReg()
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\MCRouter");
            if (rk.GetValue("RegKey") == null)
            {
                Random rand = new Random();
                // Random.Next excludes its upper bound, so the three dash-separated parts fall in
                // 1000–9998, 2000–8998 and 10000–49999.
                String RegKey = rand.Next(1000, 9999).ToString() + "-" + rand.Next(2000, 8999).ToString() + "-" + rand.Next(10000, 50000).ToString();
                rk.SetValue("RegKey", RegKey);
                rk.SetValue("LicNum", 0);
                Registry.CurrentUser.Flush();
            }
            // Covers a key whose RegKey already exists but whose LicNum is missing, so IsRegs can
            // call ToString on it.
            if(rk.GetValue("LicNum")==null)
            {
                rk.SetValue("LicNum", 0);
                Registry.CurrentUser.Flush();
            }

        }
        /// <summary>
        /// Computes the licence code expected for this machine's registration key. Each
        /// dash-separated part is integer-divided by 78, then 37 is added, and the three results
        /// are joined as text. For example, "1560-2340-15600" gives 20+37, 30+37 and 200+37, which
        /// makes "5767237".
        /// </summary>
        public static string TheRight()
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\MCRouter");
            char[] delimiterChars = { '-' };

            // Needs exactly three numeric parts, which is the form CreateReg writes; the
            // Convert.ToInt32 calls throw on anything else.
            string[] words = rk.GetValue("RegKey").ToString().Split(delimiterChars);
            string CorNum = Convert.ToString((Convert.ToInt32(words[0]) / (78) + (37))) + Convert.ToString((Convert.ToInt32(words[1]) / (78) + (37))) + Convert.ToString((Convert.ToInt32(words[2]) / (78) + (37)));
            return CorNum;
        }
        /// <summary>
        /// Returns true only when the stored LicNum, read as text, equals the code from TheRight.
        /// The starting integer 0 reads as "0", so an unregistered install fails the comparison.
        /// </summary>
        public static bool IsRegs()
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\MCRouter");
            // A stored empty string has length 0 and is treated as unregistered without computing
            // the expected code.
            if (rk.GetValue("LicNum").ToString().Length > 0)
            {
                if (TheRight() == rk.GetValue("LicNum").ToString())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
                return false;
        }
        /// <summary>
        /// Runs when the form first loads. It shows the home panel and fills the read-only
        /// registration key box that the user passes on to get a licence.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\MCRouter");
            // Must come before the GetValue below, because on a first run RegKey does not exist
            // until CreateReg writes it.
            Form1.CreateReg();
            txtReg.Text = rk.GetValue("RegKey").ToString();
            homePanel.Visible = true;
            // The licence link is hidden once a valid licence is stored; otherwise it stays
            // visible.
            lbEnterLic.Visible = !IsRegs();
        }

        /// <summary>
        /// Opens the vendor page shown in the message label in Internet Explorer.
        /// </summary>
        private void lbMessage_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("IExplore", "http://chartvendor.example");
        }

        /// <summary>
        /// Lets the user pick the source workbook. Cancelling the dialog clears the source box,
        /// because fileName stays empty.
        /// </summary>
        private void lbBrowse_Click(object sender, EventArgs e)
        {
            string fileName = "";
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Choose the source file";
            openFileDialog1.Filter = "Microsoft Excel 2000-2003|*.xls";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog1.FileName;
            }
            SourceText.Text = fileName;
        }

        /// <summary>
        /// Lets the user pick the target presentation. As with the source picker, cancelling clears
        /// the box.
        /// </summary>
        private void lbBrowseTarget_Click(object sender, EventArgs e)
        {
            string fileName = "";
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Choose the target file";
            openFileDialog1.Filter = "Microsoft PowerPoint|*.ppt";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog1.FileName;
            }
            txtExistFile.Text = fileName;
        }

        /// <summary>
        /// Makes one slide per data row. Each slide is titled with the row's first cell, and its
        /// chart plots the row's other cells against their column headers. If "Add to existing
        /// file" is ticked, the slides are inserted into that file and saved. Otherwise they go
        /// into a new presentation built from Template.pot.
        /// </summary>
        private void lbHorizontal_Click(object sender, EventArgs e)
        {
            // Only warns the user; how many rows are converted is decided by IsRegs further down.
            if (trial == true)
                MessageBox.Show("You use the trial version. You get only one row converted");
            // A PowerPoint instance is started before any input is checked, so every path below
            // ends with Quit.
            PowerPoint.Application objApp = new PowerPoint.Application();
            Presentations objPowerPoints = objApp.Presentations;
            PowerPoint.Presentation pwp;
            Slides slides;
            Slide slide;
            // Both the target path and the slide number must be filled in; otherwise a message is
            // shown and nothing is opened.
            if (chkExsFile.Checked)
            {
                if (txtExistFile.Text.Length > 0)
                {
                    if (txtSlideNum.Text.Length > 0)
                    {
                    #region added
                    try
                {

                    System.Threading.Thread myThread = System.Threading.Thread.CurrentThread;
                    System.Globalization.CultureInfo realCulture = myThread.CurrentCulture;
                    // Switches the thread to en-US culture while Office is driven, and puts the
                    // saved culture back once the work succeeds.
                    myThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    if (SourceText.Text != "")
                    {


                        // Uses the Jet provider for .xls files. HDR=Yes makes the first sheet row
                        // the column names, and IMEX=1 reads mixed-type columns as text.
                        string sConnectionString = ("Provider=Microsoft.Jet.OLEDB.4.0;" +
                            "Data Source=" + SourceText.Text + ";" +
                            "Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"");
                        System.Data.Common.DbProviderFactory df = System.Data.Common.DbProviderFactories.GetFactory("System.Data.OleDb");
                        System.Data.Common.DbDataAdapter da = df.CreateDataAdapter();
                        System.Data.Common.DbCommand cmd = df.CreateCommand();

                        System.Data.Common.DbConnection con = df.CreateConnection();
                        con.ConnectionString = sConnectionString;

                        con.Open();
                        // The connection is opened only to list the workbook's tables, then closed
                        // again; the later Fill opens it on its own.
                        System.Data.DataTable dtSheet = con.GetSchema("Tables");  //ExcelTable

                        con.Close();
                        // Reads only the first table the schema lists; any other sheets are
                        // ignored.
                        cmd.CommandText = "SELECT * FROM [" + dtSheet.Rows[0]["TABLE_NAME"] + "]";  //Excel_0$
                        cmd.Connection = con;

                        da.SelectCommand = cmd;
                        DataSet ds = new DataSet();
                        // Fill opens and closes the connection itself, so it needs no explicit
                        // Open here.
                        da.Fill(ds);
                        System.Data.DataTable dt = ds.Tables[0];
                        objApp.Visible = MsoTriState.msoTrue;
                        try
                        {
                            // If the target cannot be opened, the handler falls back to
                            // Template.pot and tells the user. The later SaveAs still writes to
                            // the path in the target box.
                            pwp = objPowerPoints.OpenOld(txtExistFile.Text, MsoTriState.msoFalse, MsoTriState.msoTrue, MsoTriState.msoTrue);
                        }
                        catch
                        {
                            pwp = objPowerPoints.Open(System.Windows.Forms.Application.StartupPath + "\\Template.pot", MsoTriState.msoFalse, MsoTriState.msoTrue, MsoTriState.msoTrue);
                            MessageBox.Show("Target file not found");
                        }
                        int start;
                        // The slide number is clamped so the insert position never passes the end.
                        // With 5 slides, an entry of 8 gives start 6 (append). An entry of 2 gives
                        // start 3, so the charts follow slide 2. A non-numeric entry throws and
                        // ends in the outer catch.
                        if (pwp.Slides.Count < Convert.ToInt32(txtSlideNum.Text))
                        {
                            start = pwp.Slides.Count + 1;
                        }
                        else
                        {
                            start = Convert.ToInt32(txtSlideNum.Text) + 1;
                        }
                        slides = pwp.Slides;
                        // One row when unlicensed, every row when licensed. An empty sheet with a
                        // licence makes no slides.
                        int len = 1;
                        if (IsRegs())
                            len = dt.Rows.Count;
                        for (int i = 0; i < len; i++)
                        {
                            // Slides are added to the active presentation, which is the one just
                            // opened, at consecutive positions from start.
                            slide = objApp.ActivePresentation.Slides.Add(i + start, PpSlideLayout.ppLayoutTitleOnly);
                            // Shape 1 of the title-only layout is the title placeholder; it gets
                            // the row's first cell.
                            slide.Shapes[1].TextFrame.TextRange.Text = dt.Rows[i].ItemArray[0].ToString();  //Title
                            slide.Shapes[1].TextFrame.TextRange.Font.Size = 20;
                            slide.Shapes[1].TextFrame.AutoSize = PpAutoSize.ppAutoSizeShapeToFitText;
                            slide.Shapes[1].TextFrame.TextRange.ParagraphFormat.Alignment = PpParagraphAlignment.ppAlignLeft;
                            // Embeds a Microsoft Graph chart at left 50, top 130, 650 wide and 350
                            // high (in points). Its object model is then cast to Graph.Chart to
                            // fill it.
                            var chartObj = slide.Shapes.AddOLEObject(50, 130, 650, 350, "MSGraph.Chart.8", "", MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse);// Insert the chart in slide
                            Graph.Chart wbChart = (Graph.Chart)chartObj.OLEFormat.Object;  //Get the object model
                            wbChart.ChartType = Graph.XlChartType.xlCylinderColClustered;  //Set ChatType
                            wbChart.HasTitle = false;
                            // Clears the chart's default sample data before the row is written, so
                            // no leftover sample values appear.
                            wbChart.Application.DataSheet.Cells.Clear();
                            wbChart.HasLegend = false;
                            wbChart.Application.ShowChartTipNames = true;
                            wbChart.Application.ShowChartTipValues = true;
                            wbChart.ChartArea.Font.Size = 10;
                            wbChart.ChartArea.Font.Color = "000000";

                            // The datasheet holds one series. Cell A2 holds the row label, row 1
                            // from column B on holds the column names, and row 2 holds the values.
                            // For example, the row "North, 10, 20" under headers "Region, Q1, Q2"
                            // puts Q1 and Q2 in B1:C1 and 10 and 20 in B2:C2.
                            wbChart.Application.DataSheet.Cells[2, 1] = dt.Rows[i].ItemArray[0].ToString(); //First cell
                            wbChart.HasDataTable = true;
                            for (int j = 1; j < dt.Columns.Count; j++)
                            {
                                wbChart.Application.DataSheet.Cells[1, j + 1] = dt.Columns[j].ColumnName;  //OLE Object DataSheet layout in the form of excel file
                                wbChart.Application.DataSheet.Cells[2, j + 1] = dt.Rows[i].ItemArray[j].ToString();
                            }
                            // Copies the finished slide to the clipboard; each pass replaces what
                            // the previous one copied.
                            slides[i + start].Copy();
                        }
                        // Writes the result back to the path in the target box, so slides are
                        // added in place.
                        pwp.SaveAs(txtExistFile.Text);
                    }
                    myThread.CurrentCulture = realCulture;
            }
            catch { MessageBox.Show("Unable to create presentation. Please choose another file and start again"); }//Data set to Chart.........
            #endregion
                        }
                        else
                        {
                            MessageBox.Show("Please enter a start slide number");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please choose a target file");
                    }
                    // Reached after the existing-file branch, whether or not it succeeded, so the
                    // new-presentation code below never runs when the checkbox is ticked.
                    objApp.Quit();
                    return;
                }
            // New-presentation branch: the slides are inserted from position 1 of a presentation
            // opened from Template.pot in the program's folder.
            try
            {

                    System.Threading.Thread myThread = System.Threading.Thread.CurrentThread;
                    System.Globalization.CultureInfo realCulture = myThread.CurrentCulture;
                    myThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    if (SourceText.Text != "")
                    {


                        string sConnectionString = ("Provider=Microsoft.Jet.OLEDB.4.0;" +
                            "Data Source=" + SourceText.Text + ";" +
                            "Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"");
                        System.Data.Common.DbProviderFactory df = System.Data.Common.DbProviderFactories.GetFactory("System.Data.OleDb");
                        System.Data.Common.DbDataAdapter da = df.CreateDataAdapter();
                        System.Data.Common.DbCommand cmd = df.CreateCommand();

                        System.Data.Common.DbConnection con = df.CreateConnection();
                        con.ConnectionString = sConnectionString;

                        con.Open();
                        System.Data.DataTable dtSheet = con.GetSchema("Tables");  //ExcelTable

                        con.Close();
                        cmd.CommandText = "SELECT * FROM [" + dtSheet.Rows[0]["TABLE_NAME"] + "]";  //Excel_0$
                        con.ConnectionString = sConnectionString;
                        cmd.Connection = con;

                        da.SelectCommand = cmd;
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        System.Data.DataTable dt = ds.Tables[0];
                        objApp.Visible = MsoTriState.msoTrue;
                        // The template is opened the same way as the target above; if it is
                        // missing, the outer catch shows a message and quits PowerPoint.
                        pwp = objPowerPoints.Open(System.Windows.Forms.Application.StartupPath + "\\Template.pot", MsoTriState.msoFalse, MsoTriState.msoTrue, MsoTriState.msoTrue);
                        slides = pwp.Slides;
                        int len = 1;
                        if (IsRegs())
                        {
                            len = dt.Rows.Count;
                        }
                        for (int i = 0; i < len; i++)
                        {
                            // With no start offset, slide i+1 holds data row i, so the new slides
                            // come before any the template already has.
                            slide = objApp.ActivePresentation.Slides.Add(i + 1, PpSlideLayout.ppLayoutTitleOnly);
                            slide.Shapes[1].TextFrame.TextRange.Text = dt.Rows[i].ItemArray[0].ToString();  //Title
                            slide.Shapes[1].TextFrame.TextRange.Font.Size = 20;
                            slide.Shapes[1].TextFrame.AutoSize = PpAutoSize.ppAutoSizeShapeToFitText;
                            slide.Shapes[1].TextFrame.TextRange.ParagraphFormat.Alignment = PpParagraphAlignment.ppAlignLeft;
                            var chartObj = slide.Shapes.AddOLEObject(50, 130, 650, 350, "MSGraph.Chart.8", "", MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse);// Insert the chart in slide
                            Graph.Chart wbChart = (Graph.Chart)chartObj.OLEFormat.Object;  //Get the object model
                            wbChart.ChartType = Graph.XlChartType.xlCylinderColClustered;  //Set ChatType
                            wbChart.HasTitle = false;
                            wbChart.Application.DataSheet.Cells.Clear();
                            wbChart.HasLegend = false;
                            wbChart.Application.ShowChartTipNames = true;
                            wbChart.Application.ShowChartTipValues = true;
                            wbChart.ChartArea.Font.Size = 10;
                            wbChart.ChartArea.Font.Color = "000000";

                            wbChart.Application.DataSheet.Cells[2, 1] = dt.Rows[i].ItemArray[0].ToString(); //First cell
                            wbChart.HasDataTable = true;
                            for (int j = 1; j < dt.Columns.Count; j++)
                            {
                                wbChart.Application.DataSheet.Cells[1, j + 1] = dt.Columns[j].ColumnName;  //OLE Object DataSheet layout in the form of excel file
                                // Here the cell gets the raw field value rather than its text
                                // form, unlike the existing-file branch.
                                wbChart.Application.DataSheet.Cells[2, j + 1] = dt.Rows[i].ItemArray[j];
                            }
                            slides[i + 1].Copy();
                        }
                        // PowerPoint is closed right after the last slide is built.
                        objApp.Quit();
                    }

                    // Restores the culture saved before the work; on an exception the catch below
                    // does not restore it.
                    myThread.CurrentCulture = realCulture;

            }
            catch { MessageBox.Show("Unable to create presentation. Please choose another file and start again"); objApp.Quit(); }
        }

        /// <summary>
        /// Transposed version of the horizontal handler: one slide per column after the first. Each
        /// slide is titled with the column name, and its chart plots that column's values against
        /// the first-column labels of every row. It uses the same existing-file and template
        /// branches.
        /// </summary>
        private void lbVertical_Click(object sender, EventArgs e)
        {
            // Only a warning; the column count is decided by IsRegs below.
            if (trial == true)
                MessageBox.Show("You use the trial version. You get only one column converted");
            PowerPoint.Application objApp = new PowerPoint.Application();
            Presentations objPowerPoints = objApp.Presentations;
            PowerPoint.Presentation pwp;
            Slides slides;
            Slide slide;
            if (chkExsFile.Checked)
            {
                if (txtExistFile.Text.Length > 0)
                {
                    if (txtSlideNum.Text.Length > 0)
                    {
                        #region added
                    try
                {

                    System.Threading.Thread myThread = System.Threading.Thread.CurrentThread;
                    System.Globalization.CultureInfo realCulture = myThread.CurrentCulture;
                    myThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    if (SourceText.Text != "")
                    {


                        string sConnectionString = ("Provider=Microsoft.Jet.OLEDB.4.0;" +
                            "Data Source=" + SourceText.Text + ";" +
                            "Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"");
                        System.Data.Common.DbProviderFactory df = System.Data.Common.DbProviderFactories.GetFactory("System.Data.OleDb");
                        System.Data.Common.DbDataAdapter da = df.CreateDataAdapter();
                        System.Data.Common.DbCommand cmd = df.CreateCommand();

                        System.Data.Common.DbConnection con = df.CreateConnection();
                        con.ConnectionString = sConnectionString;

                        con.Open();
                        System.Data.DataTable dtSheet = con.GetSchema("Tables");  //ExcelTable

                        con.Close();
                        cmd.CommandText = "SELECT * FROM [" + dtSheet.Rows[0]["TABLE_NAME"] + "]";  //Excel_0$
                        cmd.Connection = con;

                        da.SelectCommand = cmd;
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        System.Data.DataTable dt = ds.Tables[0];
                        objApp.Visible = MsoTriState.msoTrue;
                        try
                        {
                            pwp = objPowerPoints.OpenOld(txtExistFile.Text, MsoTriState.msoFalse, MsoTriState.msoTrue, MsoTriState.msoTrue);
                        }
                        catch
                        {
                            pwp = objPowerPoints.Open(System.Windows.Forms.Application.StartupPath + "\\Template.pot", MsoTriState.msoFalse, MsoTriState.msoTrue, MsoTriState.msoTrue);
                            MessageBox.Show("Target file not found");
                        }
                        int start;
                        if (pwp.Slides.Count < Convert.ToInt32(txtSlideNum.Text))
                        {
                            start = pwp.Slides.Count + 1;
                        }
                        else
                        {
                            start = Convert.ToInt32(txtSlideNum.Text) + 1;
                        }
                        slides = pwp.Slides;
                        // The loop runs len-1 times, starting at column 1, so 2 gives one slide. A
                        // licensed sheet with columns "Region, Q1, Q2, Q3" has 4 columns and gives
                        // 3 slides, titled Q1, Q2 and Q3.
                        int len = 2;
                        if (IsRegs())
                            len = dt.Columns.Count;
                        for (int i = 0; i < len - 1; i++)
                        {
                            slide = objApp.ActivePresentation.Slides.Add(i + start, PpSlideLayout.ppLayoutTitleOnly);
                            slide.Shapes[1].TextFrame.TextRange.Text = dt.Columns[i + 1].ColumnName;  //Title
                            slide.Shapes[1].TextFrame.TextRange.Font.Size = 20;
                            slide.Shapes[1].TextFrame.AutoSize = PpAutoSize.ppAutoSizeShapeToFitText;
                            slide.Shapes[1].TextFrame.TextRange.ParagraphFormat.Alignment = PpParagraphAlignment.ppAlignLeft;
                            var chartObj = slide.Shapes.AddOLEObject(50, 130, 650, 350, "MSGraph.Chart.8", "", MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse);// Insert the chart in slide
                            Graph.Chart wbChart = (Graph.Chart)chartObj.OLEFormat.Object;  //Get the object model
                            wbChart.ChartType = Graph.XlChartType.xlCylinderColClustered;  //Set ChatType
                            wbChart.HasTitle = false;
                            wbChart.Application.DataSheet.Cells.Clear();
                            wbChart.HasLegend = false;
                            wbChart.Application.ShowChartTipNames = true;
                            wbChart.Application.ShowChartTipValues = true;
                            wbChart.ChartArea.Font.Size = 10;
                            wbChart.ChartArea.Font.Color = "000000";

                            // Cell A2 holds the column name. Row 1 from column B on holds each
                            // row's first cell as a category, and row 2 holds that row's value in
                            // this column. With rows North and South, B1:C1 gets the two names and
                            // B2:C2 gets their Q1 values.
                            wbChart.Application.DataSheet.Cells[2, 1] = dt.Columns[i + 1].ColumnName; //First cell
                            wbChart.HasDataTable = true;
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                wbChart.Application.DataSheet.Cells[1, j + 2] = dt.Rows[j].ItemArray[0].ToString();  //OLE Object DataSheet layout in the form of excel file
                                wbChart.Application.DataSheet.Cells[2, j + 2] = dt.Rows[j].ItemArray[i + 1].ToString();
                            }
                            slides[i + start].Copy();
                        }
                        // Saves over the chosen target, just as the horizontal handler does.
                        pwp.SaveAs(txtExistFile.Text);
                    }
                    myThread.CurrentCulture = realCulture;
            }
            catch { MessageBox.Show("Unable to create presentation. Please choose another file and start again"); }//Data set to Chart.........
            #endregion
                        }
                        else
                        {
                            MessageBox.Show("Please enter a start slide number");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please choose a target file");
                    }
                    // As in the horizontal handler, the existing-file path always quits and
                    // returns here.
                    objApp.Quit();
                    return;
                }
            try
            {

                System.Threading.Thread myThread = System.Threading.Thread.CurrentThread;
                    System.Globalization.CultureInfo realCulture = myThread.CurrentCulture;
                    myThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    if (SourceText.Text != "")
                    {


                        string sConnectionString = ("Provider=Microsoft.Jet.OLEDB.4.0;" +
                            "Data Source=" + SourceText.Text + ";" +
                            "Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"");
                        System.Data.Common.DbProviderFactory df = System.Data.Common.DbProviderFactories.GetFactory("System.Data.OleDb");
                        System.Data.Common.DbDataAdapter da = df.CreateDataAdapter();
                        System.Data.Common.DbCommand cmd = df.CreateCommand();

                        System.Data.Common.DbConnection con = df.CreateConnection();
                        con.ConnectionString = sConnectionString;

                        con.Open();
                        System.Data.DataTable dtSheet = con.GetSchema("Tables");  //ExcelTable

                        con.Close();
                        cmd.CommandText = "SELECT * FROM [" + dtSheet.Rows[0]["TABLE_NAME"] + "]";  //Excel_0$
                        cmd.Connection = con;

                        da.SelectCommand = cmd;
                        DataSet ds = new DataSet();
                        da.Fill(ds);
                        System.Data.DataTable dt = ds.Tables[0];
                        objApp.Visible = MsoTriState.msoTrue;
                        // Both the attempt and the fallback open the same template. If it is
                        // missing, the second Open throws as well and the outer catch handles it.
                        try
                        {
                            pwp = objPowerPoints.Open(System.Windows.Forms.Application.StartupPath + "\\Template.pot", MsoTriState.msoFalse, MsoTriState.msoTrue, MsoTriState.msoTrue);
                        }
                        catch
                        {
                            pwp = objPowerPoints.Open(System.Windows.Forms.Application.StartupPath + "\\Template.pot", MsoTriState.msoFalse, MsoTriState.msoTrue, MsoTriState.msoTrue);
                            MessageBox.Show("Template file not found");
                        }
                        slides = pwp.Slides;
                        int len = 2;
                        if (IsRegs())
                        {
                            len = dt.Columns.Count;
                        }
                        for (int i = 0; i < len - 1; i++)
                        {
                            // Slides go in from position 1, one per value column.
                            slide = objApp.ActivePresentation.Slides.Add(i + 1, PpSlideLayout.ppLayoutTitleOnly);
                            slide.Shapes[1].TextFrame.TextRange.Text = dt.Columns[i + 1].ColumnName;  //Title
                            slide.Shapes[1].TextFrame.TextRange.Font.Size = 20;
                            slide.Shapes[1].TextFrame.AutoSize = PpAutoSize.ppAutoSizeShapeToFitText;
                            slide.Shapes[1].TextFrame.TextRange.ParagraphFormat.Alignment = PpParagraphAlignment.ppAlignLeft;
                            var chartObj = slide.Shapes.AddOLEObject(50, 130, 650, 350, "MSGraph.Chart.8", "", MsoTriState.msoFalse, "", 0, "", MsoTriState.msoFalse);// Insert the chart in slide
                            Graph.Chart wbChart = (Graph.Chart)chartObj.OLEFormat.Object;  //Get the object model
                            wbChart.ChartType = Graph.XlChartType.xlCylinderColClustered;  //Set ChatType
                            wbChart.HasTitle = false;
                            wbChart.Application.DataSheet.Cells.Clear();
                            wbChart.HasLegend = false;
                            wbChart.Application.ShowChartTipNames = true;
                            wbChart.Application.ShowChartTipValues = true;
                            wbChart.ChartArea.Font.Size = 10;
                            wbChart.ChartArea.Font.Color = "000000";

                            wbChart.Application.DataSheet.Cells[2, 1] = dt.Columns[i + 1].ColumnName; //First cell
                            wbChart.HasDataTable = true;
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                wbChart.Application.DataSheet.Cells[1, j + 2] = dt.Rows[j].ItemArray[0].ToString();  //OLE Object DataSheet layout in the form of excel file
                                wbChart.Application.DataSheet.Cells[2, j + 2] = dt.Rows[j].ItemArray[i + 1].ToString();
                            }
                            // On this successful path PowerPoint is not quit, so the generated
                            // presentation stays open.
                            slides[i + 1].Copy();
                        }
                    }
                    myThread.CurrentCulture = realCulture;

            }
            catch { MessageBox.Show("Unable to create presentation. Please choose another file and start again"); objApp.Quit(); }
        }

        /// <summary>
        /// Checks the typed licence against TheRight. A match is stored in the registry, switches
        /// back to the home panel and hides the licence link. A mismatch only shows an error and
        /// turns on the trial flag.
        /// </summary>
        private void lnRegs_Click(object sender, EventArgs e)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\MCRouter");
            if (txtLic.Text == TheRight())
            {
                MessageBox.Show("Thank you for registrating");
                // Stored as a string; IsRegs compares the text form, so this value passes on later
                // runs.
                rk.SetValue("LicNum", txtLic.Text);
                RegPanel.Visible = false;
                lbEnterLic.Visible = false;
                homePanel.Visible = true;
                trial = false;
            }
            else
            {
                MessageBox.Show("The license number is incorrect");
                trial = true;
            }
        }

        /// <summary>
        /// Leaves the registration panel without a licence; the form stays unlicensed, and only one
        /// row or column is charted.
        /// </summary>
        private void lbContinue_Click(object sender, EventArgs e)
        {
            RegPanel.Visible = false;
            homePanel.Visible = true;
        }

        /// <summary>
        /// Swaps the home panel for the registration panel, which holds the read-only key and the
        /// licence box.
        /// </summary>
        private void lbEnterLic_Click(object sender, EventArgs e)
        {
            RegPanel.Visible = true;
            homePanel.Visible = false;
        }

    }
}
