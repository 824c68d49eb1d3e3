namespace BravaNor.Framework.DbObject
{
    /// <summary>
    /// 这个类是用来装"数据源引擎"给出的结果的
    /// </summary>
    public class PumpSourceResult
    {
        /// <summary>
        /// 返回的数据是否是一个标量
        /// </summary>
        public bool ResultsetIsScalar { get; set; }
        /// <summary>
        /// 如果是标量，则说明对应参数名称
        /// </summary>
        public string ArgNameIfIsScalar { get; set; }
        /// <summary>
        /// 数据源数据集
        /// </summary>
        public object ResultsetData { get; set; }
    }
}
