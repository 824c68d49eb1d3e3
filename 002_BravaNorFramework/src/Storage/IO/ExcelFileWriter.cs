/*
 * Writes tabular XML data into one spreadsheet sheet over an OLE DB connection, treating the sheet
 * as a table named [Sheet1$] with generic columns F1, F2 and so on. Each SaveToFile overload opens
 * its own connection and calls CreateExcelFile to make the sheet and write a title into A1. It
 * then inserts rows one at a time: BuildInsertRowSql turns an optional group name plus a sequence
 * of strings into an INSERT statement, and InsertRow runs it only when that text is non-empty.
 * GetFieldColumnHeaders takes the header names from the first record element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.Linq;
using System.Data;

using System.Data.Common;
using System.Data.OleDb;

namespace BravaNor.Framework.Storage.IO
{
    class ExcelFileWriter
    {
        /// <summary>
        /// Built once from the output file name and format flag; every SaveToFile opens a new
        /// connection with it.
        /// </summary>
        private string m_ConnectionString;
        /// <summary>
        /// Passed to the helper so the table-creation statement matches the chosen file format.
        /// </summary>
        private bool m_Is2007Excel;

        /// <summary>
        /// Must run first on an open command, because the title UPDATE and every later INSERT
        /// target the sheet that the creation statement makes.
        /// </summary>
        void CreateExcelFile(OleDbCommand cmd, string sheetTitle)
        {
            string createSql = ExcelFileWriterHelper.GetTableCreationSQL(m_Is2007Excel);

            cmd.CommandText = createSql;
            cmd.ExecuteNonQuery();

            string titleSql = @"UPDATE [Sheet1$A1:A1] Set F1='{0}'";

            // Doubling single quotes keeps a title such as O'Neil inside the SQL literal as
            // O''Neil.
            sheetTitle = sheetTitle.Replace("'", "''");
            cmd.CommandText = string.Format(titleSql, sheetTitle);
            cmd.ExecuteNonQuery();

        }

        /// <summary>
        /// Numbers columns from F1 in value order, and a non-empty group name takes F1 and shifts
        /// the values right. For example, group "G" with values "a" and "b" gives INSERT INTO
        /// [Sheet1$] (F1,F2,F3) values ('G','a','b'). With no group name and no values, columnNo
        /// stays 1 and an empty string is returned.
        /// </summary>
        private string BuildInsertRowSql(string rowsGroupName, IEnumerable<string> listColumnValues)
        {
            string insertSql = "INSERT INTO [Sheet1$] ({0}) values ({1})";

            var insertRowSql = string.Empty;

            var columnNames = new StringBuilder();
            var columnValues = new StringBuilder();

            var columnNo = 1;

            if (!string.IsNullOrEmpty(rowsGroupName))
            {
                columnNames.Append('F');
                columnNames.Append(columnNo);
                columnNames.Append(',');

                columnValues.Append("'");
                columnValues.Append(rowsGroupName.Replace("'", "''"));
                columnValues.Append(@"',");

                columnNo++;
            }

            // The sequence is enumerated exactly once here, so a lazy LINQ query from the caller
            // is evaluated at this point.
            foreach (var columnValue in listColumnValues)
            {
                columnNames.Append('F');
                columnNames.Append(columnNo);
                columnNames.Append(',');

                columnValues.Append("'");
                columnValues.Append(columnValue.Replace("'", "''"));
                columnValues.Append(@"',");

                columnNo++;
            }


            //if we have at least one F columns , then Let's create the sql.
            if (columnNo > 1)
            {
                // Drops the trailing comma that the loops append after every name and value.
                columnNames.Length--;
                columnValues.Length--;

                insertRowSql = string.Format(insertSql, columnNames.ToString(), columnValues.ToString());
            }

            return insertRowSql;


        }

        private void InsertRow(string insertSql, OleDbCommand cmd)
        {
            // An empty statement means the row had no columns, so nothing is executed.
            if (!string.IsNullOrEmpty(insertSql)) {
                cmd.CommandText = insertSql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Only stores settings; no file or connection is touched until SaveToFile.
        /// </summary>
        public ExcelFileWriter(string outputFileName, bool is2007Excel)
        {
            m_Is2007Excel = is2007Excel;
            m_ConnectionString = ExcelFileWriterHelper.GetConnectionString(outputFileName, is2007Excel);
        }

        /// <summary>
        /// Retrieve list of fields from an element
        /// </summary>
        /// <returns>Returns a list holding one empty string if no elements retrieved successfully.</returns>
        public List<string> GetFieldColumnHeaders(IEnumerable<XElement> notNullRecordRows)
        {

            // Stays null until the loop sees an element, which is how an empty sequence is
            // detected below.
            List<string> listFieldColumnHeaders = null;

            foreach (var elem in notNullRecordRows)
            {
                // The first row's child element names become the headers in document order; later
                // rows are not examined.
                var selectFieldNamesQuery = from field in elem.Elements()
                                    select field.Name.ToString();

                listFieldColumnHeaders = selectFieldNamesQuery.ToList();

                break;
            }

            // is the collection empty ?
            if (listFieldColumnHeaders == null) {
                // An empty input still yields one blank header, so callers always get a list with
                // at least one entry.
                listFieldColumnHeaders = new List<string>();
                listFieldColumnHeaders.Add(string.Empty);
            }


            return listFieldColumnHeaders;

        }

        /// <summary>
        /// Save data to an Excel file
        /// </summary>
        public void SaveToFile(string sheetTitle, string groupColumnHeader, List<string> fieldColumnHeaders, List<string> listRowsGroupName, List<IEnumerable<XElement>> listRowsGroup, List<Int64> listExportRecordCount)
        {
            var rowsGroupName = groupColumnHeader;
            IEnumerable<XElement> rows;

            Int64 exportRowCount = 0;

            // One connection serves sheet creation and every insert, and it is closed when the
            // using block ends, including on the early return.
            using (var conn = new OleDbConnection(m_ConnectionString))
            {
                conn.Open();

                var cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;

                CreateExcelFile(cmd, sheetTitle);

                // With no headers, the file holds only the title.
                if (fieldColumnHeaders == null) {
                    return;
                }

                rowsGroupName = groupColumnHeader;
                // Header row: the group column header in F1 when it is non-empty, followed by the
                // field names.
                var insertSql = this.BuildInsertRowSql(rowsGroupName, fieldColumnHeaders);
                this.InsertRow(insertSql, cmd);

                // The three lists are read in parallel by index, so listRowsGroup and
                // listExportRecordCount must be at least as long as listRowsGroupName.
                for(var Pos = 0 ;Pos < listRowsGroupName.Count;Pos++)
                {

                    rowsGroupName = listRowsGroupName[Pos];
                    rows = listRowsGroup[Pos];

                    exportRowCount = listExportRecordCount[Pos];

                    //Need Limit the size of Exporting recrodset ?
                    Int64 remainedSlot = Int64.MaxValue;

                    // A negative count means no limit, and zero writes no rows for that group. For
                    // example, a count of 2 over five row elements inserts the first two and
                    // stops.
                    if (exportRowCount >= 0) {
                        remainedSlot = exportRowCount;
                    }

                    //Loop traverse all rowElements
                    Int64 rowCountByFetched = 0;
                    // A null group writes no rows, and the loop goes on to the next group.
                    if (rows != null) {
                        foreach (var e in rows)
                        {

                            if (rowCountByFetched >= remainedSlot) {
                                break;
                            }

                            rowCountByFetched++;

                            // Values are taken in element order, so they line up with the headers
                            // only when each row lists its fields in the same order as the first
                            // row.
                            var fieldValues = from field in e.Elements()
                                              select field.Value;

                            insertSql = this.BuildInsertRowSql(rowsGroupName, fieldValues);

                            this.InsertRow(insertSql, cmd);
                        }

                    }

                } //One loop End

            }


        }

        //Store XML element of a single scalar value into the table
        public void SaveToFile(XElement dataRootElement)
        {
            string sheetTitle = "";    

            using (var conn = new OleDbConnection(m_ConnectionString))
            {
                conn.Open();

                var cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;

                CreateExcelFile(cmd, sheetTitle);

                var insertSql = "";
                var strField = new List<string>();

                strField.Clear();

                // The sheet ends up with a fixed header "scalarFieldName" in F1 and the element's
                // text in the row below it.
                strField.Add("scalarFieldName");

                //Always Empty for header group caption
                var groupColumnHeader = string.Empty;

                insertSql = this.BuildInsertRowSql(groupColumnHeader, strField);

                this.InsertRow(insertSql, cmd);

                strField.Clear();
                // XElement.Value joins the text of all descendant nodes.
                strField.Add(dataRootElement.Value); //field content

                insertSql = this.BuildInsertRowSql(groupColumnHeader, strField);
                this.InsertRow(insertSql, cmd);
            }
        }
    }
}
