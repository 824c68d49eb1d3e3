/*
 * Pairs a column name with a sort direction. The name starts empty and the direction starts as
 * Desc; both are settable.
 */
using BravaNor.Framework.DbObject;

namespace BravaNor.Framework.PropertySpecs
{
	internal class SortableListViewSpecialContentTypeClass
	{
		private string columnName = string.Empty;
		private OrderDirection sortDirection = OrderDirection.Desc;

		public string ColumnName
		{
			get { return columnName; }
			set { columnName = value; }
		}

		public OrderDirection SortDirection
		{
			get { return sortDirection; }
			set { sortDirection = value; }
		}
    }
}
