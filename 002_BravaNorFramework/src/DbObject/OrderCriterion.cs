namespace BravaNor.Framework.DbObject
{
    //to indicate the order direction
    internal enum OrderDirection
    {
        Asc,
        Desc
    }

    /// <summary>
    /// a criterion for ordering data
    /// </summary>
    internal class OrderCriterion
    {
        public string OrderByField { get; set; }
        public OrderDirection Direction { get; set; }
    }
}
