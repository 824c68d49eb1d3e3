/*
 * Provides text helpers for writing field values to XML storage. One decides whether a value goes
 * into a CDATA section, and one is the hook for newline handling applied before values are
 * written.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;



using BravaNor.Framework.Storage.IO;
using BravaNor.Framework.Driver;
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.Storage
{
    static class StorageTextHelper
    {
        /// <summary>
        /// Maps null and DBNull to an empty string and returns any other value unchanged.
        /// </summary>
        private static object ReplaceNullWithEmptyString(object fieldValue)
        {
            if ((fieldValue == null) || (fieldValue is DBNull))
            {
                return string.Empty;
            }

            return fieldValue;
        }

        public static bool PossibleNeedUseCData(string fieldValueText, Int32 valueType, ITestDataSource dbPlugin)
        {
            // Null or empty text never gets a CDATA section.
            if (string.IsNullOrEmpty(fieldValueText)) {
                return false;
            }


#region Always use CDATA for non-empty value

            return (!dbPlugin.FieldPersistenceService.IsStringType(valueType) || true) ;

#endregion

        }

        //NOTE: You should select a newline-escape character which never be used as normal string data.

        public static string EscapeNewlineMark(string fieldValue)
        {
            return fieldValue;
        }
    }




}
