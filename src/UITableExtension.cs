using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A UITable that keeps the list of items added to it: Add puts an item under the table (to be
/// laid out at the next Reposition), Clear forgets them all.
/// </summary>
public class UITableExtension : UITable
{
	private List<Transform> m_items = new List<Transform>();

	public void Add(Component item)
	{
		if (item == null)
		{
			return;
		}
		item.transform.parent = base.transform;
		m_items.Add(item.transform);
	}

	public void Clear()
	{
		m_items.Clear();
	}
}
