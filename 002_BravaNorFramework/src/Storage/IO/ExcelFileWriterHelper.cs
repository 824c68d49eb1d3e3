/*
 * Builds the OLE DB settings for writing data into an Excel workbook. The file extension chooses
 * Excel 2007 through the ACE provider or Excel 2003 through Jet, and that choice selects both the
 * connection string and the CREATE TABLE statement. Both variants set HDR=No, so the first row is
 * read as data rather than as column names, and both create a sheet named Sheet1 with columns F1
 * to F256. A fixed notice string is also supplied as the sheet's default title.
 */
using System;
using System.IO;
using System.Text;

namespace BravaNor.Framework.Storage.IO
{
    class ExcelFileWriterHelper
    {
        private static string GetExcel2003ConnectionString(string outputFileName)
        {
            // The file name is inserted at {0} exactly as given; the line breaks and spaces inside
            // the verbatim literal stay in the connection string.
            string connString = @"Provider=Microsoft.Jet.OLEDB.4.0; 
                Data Source={0}; 
                Extended Properties=""Excel 8.0;HDR=No""";
            return string.Format(connString, outputFileName);
        }

        private static string GetExcel2007ConnectionString(string outputFileName)
        {
            string connString = @"Provider=Microsoft.ACE.OLEDB.12.0; 
                Data Source={0}; 
                Extended Properties=""Excel 12.0 Xml;HDR=No""";
            return string.Format(connString, outputFileName);
        }

        private static string GetExcel2003TableCreationSQL()
        {
            const string strSQLTemplate = "CREATE TABLE Sheet1 ({0})";
            StringBuilder sbParts = new StringBuilder();
            // Produces 256 text columns named F1 to F256, so the list begins "F1 char(255),F2
            // char(255),"; the comma left after the last column is dropped below.
            for (int i = 1; i <= 256; i++)
            {
                sbParts.Append("F");
                sbParts.Append(i);
                sbParts.Append(" char(255),");
            }
            // Removes the comma after F256, so the statement ends "F256 char(255))".
            sbParts.Length = sbParts.Length - 1;
            return string.Format(strSQLTemplate, sbParts.ToString());
        }

        private static string GetExcel2007TableCreationSQL()
        {
            const string strSQLTemplate = "CREATE TABLE Sheet1 ({0})";
            StringBuilder sbParts = new StringBuilder();
            // Produces the same 256-column text as the 2003 builder, so both choices return
            // identical SQL.
            for (int i = 1; i <= 256; i++)
            {
                sbParts.Append("F");
                sbParts.Append(i);
                sbParts.Append(" char(255),");
            }
            sbParts.Length = sbParts.Length - 1;
            return string.Format(strSQLTemplate, sbParts.ToString());
        }

        public static string GetConnectionString(string excelFileName, bool is2007Excel)
        {
            string connString;
            if (!is2007Excel)
            {
                connString = GetExcel2003ConnectionString(excelFileName);
            }
            else
            {
                connString = GetExcel2007ConnectionString(excelFileName);
            }
            return connString;
        }

        public static string GetTableCreationSQL(bool is2007Excel)
        {
            string creationSql;
            if (!is2007Excel)
            {
                creationSql = GetExcel2003TableCreationSQL();
            }
            else
            {
                creationSql = GetExcel2007TableCreationSQL();
            }
            return creationSql;
        }
        
        /// <summary>
        /// An .xlsx file is written as Excel 2007 (ACE); any other name as Excel 2003 (Jet).
        /// </summary>
        public static bool Is2007ExcelFile(string excelFileName)
        {
            // The comparison ignores case, so "Report.XLSX" counts as 2007, while ".xls" or
            // ".xlsm" go to the Jet path.
            return string.Equals(Path.GetExtension(excelFileName), ".xlsx", StringComparison.OrdinalIgnoreCase);
        }

        public static string GetSheetDefaultTitle()
        {
            return "Notice: Please remove this row manually before the Excel file will be used for future data comparison. ";
        }
    }
}
