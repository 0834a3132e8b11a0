/*
 * Base for virtual list items, each reporting its bounds through Bound.
 */
using UnityEngine;

//虚拟列表item的基类
public abstract class TableItem : MonoBehaviour
{
	public abstract Bounds Bound { get; }
}
