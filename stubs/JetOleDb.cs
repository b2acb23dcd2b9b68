// Stand-in for the Jet OLE DB provider (a Windows component) that Form1 asks for as "System.Data.OleDb":
// it opens the .xls named by Data Source, lists its sheets as tables (Name$) and answers SELECT * FROM [Name$],
// the first row giving the column names (HDR=Yes). Reading the workbook hands on to ExcelDataReader.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace JetOleDb
{
    public sealed class ExcelFactory : DbProviderFactory
    {
        public static readonly ExcelFactory Instance = new ExcelFactory();

        public override DbConnection CreateConnection() { return new ExcelConnection(); }
        public override DbCommand CreateCommand() { return new ExcelCommand(); }
        public override DbDataAdapter CreateDataAdapter() { return new ExcelDataAdapter(); }

        // Puts this factory in DbProviderFactories' table under "System.Data.OleDb", in place of the built-in row.
        public static void Register()
        {
            DataTable table = (DataTable)typeof(DbProviderFactories).GetMethod("GetProviderTable", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            DataRow row = table.Select("InvariantName = 'System.Data.OleDb'")[0];
            object[] values = row.ItemArray;
            table.Rows.Remove(row);
            table.Rows.Add(values[0], values[1], values[2], typeof(ExcelFactory).AssemblyQualifiedName);
        }
    }

    public class ExcelConnection : DbConnection
    {
        private List<DataTable> sheets;

        public override string ConnectionString { get; set; }
        public override string Database { get { return ""; } }
        public override string DataSource
        {
            get { return new DbConnectionStringBuilder { ConnectionString = ConnectionString }["Data Source"].ToString(); }
        }
        public override string ServerVersion { get { throw new NotSupportedException(); } }
        public override ConnectionState State { get { return sheets == null ? ConnectionState.Closed : ConnectionState.Open; } }

        public override void Open()
        {
            List<DataTable> read = new List<DataTable>();
            using (FileStream stream = File.OpenRead(DataSource))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
            {
                do
                {
                    DataTable sheet = new DataTable(reader.Name + "$");
                    // Here the first row always gives the column names and every column is typed
                    // object, whatever HDR or IMEX the connection string holds, whereas Jet
                    // honours HDR and guesses column types from the data.
                    if (reader.Read())
                        for (int i = 0; i < reader.FieldCount; i++)
                            sheet.Columns.Add(Convert.ToString(reader.GetValue(i)), typeof(object));
                    while (reader.Read())
                    {
                        object[] values = new object[sheet.Columns.Count];
                        for (int i = 0; i < values.Length; i++)
                            values[i] = reader.GetValue(i);
                        sheet.Rows.Add(values);
                    }
                    read.Add(sheet);
                } while (reader.NextResult());
            }
            sheets = read;
        }

        public override void Close() { sheets = null; }

        public override DataTable GetSchema(string collectionName)
        {
            if (collectionName != "Tables")
                throw new NotSupportedException(collectionName);
            DataTable tables = new DataTable("Tables");
            tables.Columns.Add("TABLE_NAME");
            // Only TABLE_NAME is filled here, whereas the Jet provider's Tables schema also has
            // columns such as TABLE_TYPE.
            foreach (DataTable sheet in sheets)
                tables.Rows.Add(sheet.TableName);
            return tables;
        }

        internal DataTable Sheet(string name)
        {
            return sheets.Find(sheet => sheet.TableName == name);
        }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new NotSupportedException(); }
        protected override DbCommand CreateDbCommand() { return new ExcelCommand { Connection = this }; }
    }

    public class ExcelCommand : DbCommand
    {
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public override bool DesignTimeVisible { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { throw new NotSupportedException(); } }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // Only SELECT * FROM [sheet] is understood here, and the sheet name must match in
            // case, whereas Jet takes general SQL, parameters and ExecuteNonQuery.
            Match select = Regex.Match(CommandText, @"^\s*SELECT \* FROM \[(.+)\]\s*$", RegexOptions.IgnoreCase);
            if (!select.Success)
                throw new NotSupportedException(CommandText);
            DataTable sheet = ((ExcelConnection)Connection).Sheet(select.Groups[1].Value);
            if (sheet == null)
                throw new InvalidOperationException("No sheet " + select.Groups[1].Value);
            return sheet.CreateDataReader();
        }

        public override void Cancel() { }
        public override void Prepare() { }
        public override int ExecuteNonQuery() { throw new NotSupportedException(); }
        public override object ExecuteScalar() { throw new NotSupportedException(); }
        protected override DbParameter CreateDbParameter() { throw new NotSupportedException(); }
    }

    public class ExcelDataAdapter : DbDataAdapter
    {
    }
}
