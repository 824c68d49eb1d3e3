/*
 * Gives the Excel 2007 driver the same type handling as the older Excel format. Type lists, string
 * conversion, number parsing and type-code lookup behave identically for both file formats. A
 * change to Excel type handling therefore belongs in ExcelFieldPersistence, and this class picks
 * it up without edits.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace BravaNor.Framework.Driver.FieldPersistence
{
    /// <summary>
    /// An Excel 2007 (ACE) sheet has the OLE DB types of the older format: every member hands on to
    /// ExcelFieldPersistence.
    /// </summary>
    public class Excel2007FieldPersistence : IFieldPersistence
    {
        /// <summary>
        /// ExcelFieldPersistence keeps its type lists in static fields, so this instance carries no
        /// state of its own.
        /// </summary>
        private readonly ExcelFieldPersistence excelFieldPersistence = new ExcelFieldPersistence();

        public List<int> ListSupportedScalarDataType
        {
            get { return this.excelFieldPersistence.ListSupportedScalarDataType; }
        }

        public List<int> ListSupportedRecordsetDataType
        {
            get { return this.excelFieldPersistence.ListSupportedRecordsetDataType; }
        }

        public int NumberTypeWhenParseLiteral
        {
            get { return this.excelFieldPersistence.NumberTypeWhenParseLiteral; }
        }

        public string ConvertToString(object value, int valueType)
        {
            return this.excelFieldPersistence.ConvertToString(value, valueType);
        }

        public decimal RestoreStringToDecimal(string valueStr, int valueType)
        {
            return this.excelFieldPersistence.RestoreStringToDecimal(valueStr, valueType);
        }

        /// <summary>
        /// Large decimals come back as Devart's OracleNumber, because the signature this class
        /// implements uses that type even for an Excel source.
        /// </summary>
        public Devart.Data.Oracle.OracleNumber RestoreStringToLargeDecimal(string valueStr, int valueType)
        {
            return this.excelFieldPersistence.RestoreStringToLargeDecimal(valueStr, valueType);
        }

        public int GetSpecificDbType(DbDataReader dataReader, int columnIndex)
        {
            return this.excelFieldPersistence.GetSpecificDbType(dataReader, columnIndex);
        }

        public int GetSpecificDbType(DbParameter dbParam)
        {
            return this.excelFieldPersistence.GetSpecificDbType(dbParam);
        }

        public bool IsStringType(int valueType)
        {
            return this.excelFieldPersistence.IsStringType(valueType);
        }
    }
}
