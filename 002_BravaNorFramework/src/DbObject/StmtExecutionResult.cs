/*
 * Gathers what one run of a statement declaration produced: timings, the target flag, an error
 * message, and separate lists of scalar and recordset results. StatementRunner creates one per Run
 * call and fills the lists and adds to the timings as it executes. For a pumped run the timings
 * are sums over all rows.
 */
namespace BravaNor.Framework.DbObject
{
    using System.Collections.Generic;
    using System.Data.Common;
    using Devart.Data.Oracle;
    using Npgsql;
    using MySql.Data.MySqlClient;
    using BravaNor.Framework.CaseFile;
    using BravaNor.Framework.Driver;
    using BravaNor.Framework.Storage;

    /// <summary>
    /// 语句声明的执行结果，可以将执行后获得的标量，记录集分为几个部分。
    /// </summary>
    public class StmtExecutionResult
    {
        /// <summary>
        /// 指示当前结果集是否是标靶结果集
        /// </summary>
        public bool IsTargetResultset { get; set; }
        /// <summary>
        /// 如果执行时产生了错误，将错误信息记录下来
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// 执行ExecuteXmlReader或ExecuteReader方法所用的时间
        /// </summary>
        public double ExecuteMilliseconds { get; set; }
        /// <summary>
        /// 获取数据结果集所用的毫秒数，包括构造XML文档的时间
        /// </summary>
        public double FetchDataMilliseconds { get; set; }
        /// <summary>
        /// 整个数据读取操作所用的毫秒数
        /// </summary>
        public double TotalMilliseconds
        {
            get
            {
                // Example: 12.5 ms executing plus 30 ms fetching gives 42.5.
                return ExecuteMilliseconds + FetchDataMilliseconds;
            }
        }
        List<ScalarExecutionResult> scalarExecutionResults;
        List<RecordsetExecutionResult> recordsetExecutionResults;

        /// <summary>
        /// Both lists start empty and are never reassigned, so the list properties are never null.
        /// </summary>
        public StmtExecutionResult()
        {
            scalarExecutionResults = new List<ScalarExecutionResult>();
            recordsetExecutionResults = new List<RecordsetExecutionResult>();
        }

        /// <summary>
        /// SQL执行结果中的标量集合
        /// </summary>
        public List<ScalarExecutionResult> ListScalarExecutionResult
        {
            get
            {
                return scalarExecutionResults;
            }
        }
        /// <summary>
        /// SQL执行结果中的记录集合
        /// </summary>
        public List<RecordsetExecutionResult> ListRecordsetExecutionResult
        {
            get
            {
                return recordsetExecutionResults;
            }
        }
    }
}
