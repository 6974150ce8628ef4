// Stands in for ExcelDataReader 2's "Excel" API (ExcelReaderFactory, IExcelDataReader with IsFirstRowAsColumnNames
// and AsDataSet), handing on to the served ExcelDataReader 3.6: the reading of .xls and .xlsx files is 3.6's; the
// DataSet (one table per sheet) is built here from its rows, since ExcelDataReader.DataSet is not served; like the
// real one, it hands the rows over accepted (Unchanged), so a Delete() only marks a row until AcceptChanges().
using System;
using System.Data;
using System.IO;

namespace Excel
{
    public interface IExcelDataReader
    {
        /// <summary>
        /// The first row of each sheet holds the column names.
        /// </summary>
        bool IsFirstRowAsColumnNames { get; set; }

        /// <summary>
        /// The whole workbook: one table per sheet, named like the sheet.
        /// </summary>
        DataSet AsDataSet();

        void Close();
    }

    public static class ExcelReaderFactory
    {
        /// <summary>
        /// A reader of an Excel 97-2003 workbook (.xls).
        /// </summary>
        public static IExcelDataReader CreateBinaryReader(Stream fileStream)
        {
            return new ExcelReader(ExcelDataReader.ExcelReaderFactory.CreateBinaryReader(fileStream));
        }

        /// <summary>
        /// A reader of an Excel 2007 workbook (.xlsx).
        /// </summary>
        public static IExcelDataReader CreateOpenXmlReader(Stream fileStream)
        {
            return new ExcelReader(ExcelDataReader.ExcelReaderFactory.CreateOpenXmlReader(fileStream));
        }
    }

    internal class ExcelReader : IExcelDataReader
    {
        private readonly ExcelDataReader.IExcelDataReader _reader;

        public ExcelReader(ExcelDataReader.IExcelDataReader reader)
        {
            _reader = reader;
        }

        public bool IsFirstRowAsColumnNames { get; set; }

        public DataSet AsDataSet()
        {
            var dataSet = new DataSet();
            _reader.Reset();
            do
            {
                dataSet.Tables.Add(ReadSheet());
            }
            while (_reader.NextResult());
            dataSet.AcceptChanges();
            return dataSet;
        }

        private DataTable ReadSheet()
        {
            var table = new DataTable(_reader.Name);
            var first = true;
            while (_reader.Read())
            {
                if (first)
                {
                    for (var i = 0; i < _reader.FieldCount; i++)
                    {
                        var name = IsFirstRowAsColumnNames ? Convert.ToString(_reader.GetValue(i)) : null;
                        table.Columns.Add(UniqueColumnName(table, string.IsNullOrEmpty(name) ? "Column" + i : name), typeof(object));
                    }
                    first = false;
                    if (IsFirstRowAsColumnNames)
                        continue;
                }

                var values = new object[table.Columns.Count];
                for (var i = 0; i < values.Length && i < _reader.FieldCount; i++)
                    values[i] = _reader.GetValue(i) ?? DBNull.Value;
                table.Rows.Add(values);
            }
            return table;
        }

        private static string UniqueColumnName(DataTable table, string name)
        {
            var unique = name;
            for (var n = 1; table.Columns.Contains(unique); n++)
                unique = name + "_" + n;
            return unique;
        }

        public void Close()
        {
            _reader.Close();
        }
    }
}
