namespace BravaNor.Framework.DbObject
{
    /// <summary>
    /// 表征输出数据集中的一个字段的基本定义
    /// </summary>
    public class FieldMetaData
    {
        /// <summary>
        /// 字段名称，大写
        /// </summary>
        public string FieldUpperName { get; set; }
        /// <summary>
        /// 字段类型
        /// </summary>
        public int FieldDataType { get; set; }
        /// <summary>
        /// 实际获取的字段名，大写
        /// </summary>
        public string ActualOutputUpperName { get; set; }
        /// <summary>
        /// 给定的输出字段名称
        /// </summary>
        public string GivenOutputName { get; set; }
        /// <summary>
        /// 空值占位符
        /// </summary>
        public string NullPlaceholder { get; set; }
    }
}
