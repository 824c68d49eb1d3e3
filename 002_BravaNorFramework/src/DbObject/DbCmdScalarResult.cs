namespace BravaNor.Framework.DbObject
{
    using System;

    /// <summary>
    /// 直接处理数据后端获取的标量类型值
    /// </summary>
    public class DbCmdScalarResult
    {
        object scalarValue;
        int dataType;

        /// <summary>
        /// value as the provider returned it; type is the engine-specific type code.
        /// </summary>
        public DbCmdScalarResult(object value, int type)
        {
            scalarValue = value;
            dataType = type;
        }

        /// <summary>
        /// 标量类型
        /// </summary>
        public int ValueType
        {
            get
            {
                // An integer type code with no mapping here; its meaning depends on whoever filled
                // the field.
                return dataType;
            }
        }
        /// <summary>
        /// 标量值
        /// </summary>
        public object Value
        {
            get
            {
                // May hold any boxed provider value, including null or DBNull.
                return scalarValue;
            }
        }
    }
}
