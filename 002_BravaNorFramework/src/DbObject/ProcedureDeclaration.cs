/*
 * Describes a stored procedure under test: its name, alias, namespace, connection and declared
 * arguments. It implements IStatementDeclaration so the runner can execute it. CommandText is the
 * procedure name, and CommandType is fixed to StoredProcedure. Argument lookup and the choice of
 * execute method are passed to StatementDeclarationExt. CloneStatement returns a copy whose
 * argument list and arguments are new objects, so values set on the copy's arguments leave this
 * declaration unchanged.
 */
namespace BravaNor.Framework.DbObject
{
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.ComponentModel;
    using MySql.Data.MySqlClient;
    using Devart.Data.Oracle;
    using Npgsql;
    using BravaNor.Framework.Common;
    using BravaNor.Framework.Driver;

    /// <summary>
    /// 一个存储过程 - 测试用例的基本单元
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ProcedureDeclaration : IStatementDeclaration
    {
        /// <summary>
        /// 当前存储过程拥有的带有标记属性的参数
        /// </summary>
        public List<StatementArgument> ListArgument { get; set; }
        /// <summary>
        /// 存储过程名称
        /// </summary>
        public string ProcedureName { get; set; }
        /// <summary>
        /// 当前存储过程所属名称空间
        /// </summary>
        public string Namespace { get; set; }
        /// <summary>
        /// 别名，数据库里存储过程的名称不能重复，
        /// 但实际应用中，同一存储过程，可以自由组合列表输出值去获取数据。
        /// 此别名确实有助于写出可读性更强的案例文件
        /// 必须保持唯一
        /// </summary>
        public string Alias { get; set; }
        /// <summary>
        /// 整体执行结果备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 连接串
        /// </summary>
        public string ConnectionString { get; set; }
        /// <summary>
        /// 数据库类型，由数据库连接使用的适配器而得
        /// </summary>
        public string ConnectionProviderName { get; set; }
        /// <summary>
        /// 命令文本，即存储过程的名称
        /// </summary>
        public string CommandText
        {
            get
            {
                return ProcedureName;
            }
        }
        /// <summary>
        /// 命令类型 - 必须是存储过程
        /// </summary>
        public CommandType CommandType
        {
            get
            {
                return CommandType.StoredProcedure;
            }
        }

        public StatementArgument FindArgument(string argumentName)
        {
            // As SqlDeclaration: the name is normalized for the connection's data source and
            // matched ignoring case; null when nothing matches.
            string fullArgName = argumentName.Trim().ToUpper();
            fullArgName = StatementDeclarationExt.NormalizeArgumentName(this.ConnectionProviderName, this.ConnectionString, fullArgName);
            foreach (StatementArgument arg in ListArgument)
            {
                // Both sides are compared in upper case using the current culture; the first
                // argument whose name matches is returned.
                if (arg.Name.ToUpper() == fullArgName)
                    return arg;
            }
            return null;
        }

        /// <summary>
        /// The runner calls this to choose between reader, scalar and non-query execution, from the
        /// data source and the declared arguments.
        /// </summary>
        public DbCommandExecuteType GetCommandExecuteType(ITestDataSource dataSource)
        {
            return StatementDeclarationExt.DetermineDbCmdExecuteType(dataSource, this.ListArgument);
        }

        /// <summary>
        /// ListArgument must be non-null here, or the loop over it throws.
        /// </summary>
        public IStatementDeclaration CloneStatement()
        {
            ProcedureDeclaration newState = new ProcedureDeclaration();
            newState.Alias = this.Alias;
            newState.ProcedureName = this.ProcedureName;
            newState.Namespace = this.Namespace;
            newState.ConnectionProviderName = this.ConnectionProviderName;
            newState.ConnectionString = this.ConnectionString;
            newState.Remark = this.Remark;
            List<StatementArgument> newStateArguments = new List<StatementArgument>();
            foreach (StatementArgument arg in this.ListArgument)
            {
                // Each argument is copied through CloneArgument, so the copy and the original
                // share no StatementArgument objects.
                newStateArguments.Add(arg.CloneArgument());
            }
            newState.ListArgument = newStateArguments;
            return newState;
        }

        public override string ToString()
        {
            // Example: alias GetOrders and procedure usp_orders give "<GetOrders>usp_orders".
            return "<" + Alias + ">" + CommandText;
        }
    }
}
