/*
 * Carries one recordset read from a statement run, together with the argument it belongs to and
 * the time spent fetching it. When a storage factory was given, it also holds the rows as XML
 * elements, the output field names and metadata, and the storage that saved them.
 */
namespace BravaNor.Framework.DbObject
{
    using System.Xml.Linq;
    using System.Collections.Generic;
    using BravaNor.Framework.Storage;

    /// <summary>
    /// 查询结果集实体
    /// </summary>
    public class RecordsetExecutionResult
    {
        /// <summary>
        /// StatementRunner matches results to arguments by this reference, not by name.
        /// </summary>
        public RecordsetExecutionResult(StatementArgument argument)
        {
            this.Argument = argument;
        }

        /// <summary>
        /// 获取记录集对应的参数类型
        /// </summary>
        public StatementArgument Argument { get; private set; }
        /// <summary>
        /// 获取数据集的时长，单位毫秒
        /// </summary>
        public double FetchDataMilliseconds { get; set; }
        /// <summary>
        /// 记录集的XML表示
        /// </summary>
        public List<XElement> XElmtRecords { get; set; }
        /// <summary>
        /// 获取行记录输出字段的数列
        /// </summary>
        public List<string> OutputFieldNameList { get; set; }
        /// <summary>
        /// 输出字段的元数据
        /// </summary>
        public List<FieldMetaData> OutputFieldMetaDataQueue { get; set; }
        /// <summary>
        /// 外部数据适配器，对结果集数据执行导出操作
        /// </summary>
        public IRecordsetStorage Storage { get; set; }
        public string ExportedFileName { get; set; }
    }
}
