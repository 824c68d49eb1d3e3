namespace BravaNor.Framework.DbObject
{
    using System.ComponentModel;

    /// <summary>
    /// Lets property grids expand the argument to edit its members.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class StatementArgument
    {
        /// <summary>
        /// 参数名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 默认值
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// Used with ValueNeedLookUp: when true, the value is taken from this field of a lookup
        /// statement's result rather than from Value.
        /// </summary>
        public string ValueFieldInLookupStatement { get; set; }
        /// <summary>
        /// When false, Value is used as given and ValueFieldInLookupStatement is not consulted.
        /// </summary>
        public bool ValueNeedLookUp { get; set; }
        /// <summary>
        /// 参数是时间数据类型的时候，指定时间格式
        /// </summary>
        public string DataTimeFormat { get; set; }
        /// <summary>
        /// 参数的方向，默认为输入
        /// </summary>
        public string DirectionStr { get; set; }
        /// <summary>
        /// 参数的方向
        /// </summary>
        public ArgumentDirection Direction { get; set; }
        /// <summary>
        /// 参数的类型标识
        /// </summary>
        public string TypeStr { get; set; }
        /// <summary>
        /// 参数的长度
        /// </summary>
        public int Size { get; set; }
        /// <summary>
        /// 该参数是否作为MySql里定义语句的结果集，或者Sql Server类似返回结果集的语句的参数，
        /// 如Exec [过程名称] @参数名 = 参数值 给出的参数类型
        /// </summary>
        public bool IsSqlStmtResultArg { get; set; }

        /// <summary>
        /// A separate copy of every property, so a statement's clone can take its own values.
        /// </summary>
        public StatementArgument CloneArgument()
        {
            return new StatementArgument
            {
                Name = this.Name,
                Value = this.Value,
                ValueFieldInLookupStatement = this.ValueFieldInLookupStatement,
                ValueNeedLookUp = this.ValueNeedLookUp,
                DataTimeFormat = this.DataTimeFormat,
                DirectionStr = this.DirectionStr,
                Direction = this.Direction,
                TypeStr = this.TypeStr,
                Size = this.Size,
                IsSqlStmtResultArg = this.IsSqlStmtResultArg
            };
        }
    }
}
