/*
 * Pairs a column with a sort direction; entity classes return arrays of these from OrderByFields.
 */
namespace Telveria.OPCClient.AscentDAL{
	public struct Order
	{
		public Field type;
		public bool ascending;
		public Order(Field xtype, bool xascending)
		{
			type = xtype;
			ascending = xascending;
		}
		public override string ToString()
		{
			return ascending?"Order: Ascending "+type:"Order: Descending "+type;
		}
	}

}
