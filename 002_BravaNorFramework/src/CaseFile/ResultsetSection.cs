namespace BravaNor.Framework.CaseFile
{
    using BravaNor.Framework.DbObject;
    using BravaNor.Framework.CaseFile.Parser;
    /// <summary>
    /// 将TargetResultset和ReferResultset合二为一
    /// </summary>
    public class ResultsetSection
    {
        /// <summary>
        /// 包含了sql语句和输入参数的信息
        /// </summary>
        public IStatementDeclaration StatementDeclaration { get; set; }
        /// <summary>
        /// 结果集输出设置
        /// </summary>
        public IResultsetOutputSetting OutputSetting { get; set; }
        /// <summary>
        /// 是否为标靶结果集
        /// </summary>
        public bool IsTargetResultset { get; set; }

    }
}
