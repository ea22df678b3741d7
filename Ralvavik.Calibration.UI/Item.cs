/*
 * A row of arbitrary sub-item values; a passed-in list is kept by reference, so Add writes into
 * the caller's list.
 */
using System.Collections.Generic;

namespace Ralvavik.Calibration.UI
{
	public class Item
	{
		public IList<object> SubItems { get; private set; }

		public Item()
		{
			this.SubItems = new List<object>();
		}

		public Item(IList<object> subItems)
		{
			this.SubItems = subItems;
		}

		public void Add(object subItem)
		{
			this.SubItems.Add(subItem);
		}
	}
}
