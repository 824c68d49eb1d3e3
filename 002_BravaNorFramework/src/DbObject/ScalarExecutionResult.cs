/*
 * Carries one scalar read from a statement run, taken either from the first field of a reader or
 * from an output parameter, together with the argument it belongs to. When storage was used, it
 * also holds the value as text and as an XElement, plus the output field names and metadata.
 */
namespace BravaNor.Framework.DbObject
{
    using System.Xml.Linq;
    using System.Collections.Generic;
    using BravaNor.Framework.Storage;

    /// <summary>
    /// 标量输出结果
    /// </summary>
    public class ScalarExecutionResult
    {
        string exportedFileName;

        /// <summary>
        /// This argument reference is what the runner uses to replace an earlier result of the same
        /// argument and to pick the assertion result.
        /// </summary>
        public ScalarExecutionResult(StatementArgument argument)
        {
            this.Argument = argument;
        }

        /// <summary>
        /// 获取方式对应的参数类型
        /// </summary>
        public StatementArgument Argument { get; private set; }
        /// <summary>
        /// 获取或设置结果集的字符串表达
        /// </summary>
        public string ScalarValue { get; set; }
        /// <summary>
        /// 将获取的值转换为XElement
        /// </summary>
        public XElement ScalarValueXElement { get; set; }
        /// <summary>
        /// 外部数据适配器
        /// </summary>
        public IScalarStorage Storage { get; set; }
        public List<string> OutputFieldNameList { get; set; }
        /// <summary>
        /// 输出字段的元数据
        /// </summary>
        public List<FieldMetaData> OutputFieldMetaDataQueue { get; set; }
        /// <summary>
        /// 导出的文件名称
        /// </summary>
        public string ExportedFileName
        {
            get
            {
                return exportedFileName;
            }
            set
            {
                exportedFileName = value;
            }
        }
    }
}
