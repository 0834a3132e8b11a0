/*
 * Four public fields with preset values; instance access comes from SingletonBase.
 */
using UnityEngine;

public class RenjiData : SingletonBase<RenjiData>
{
    public int level = 1;
    public int whiteorblack = 0;
    public string roadNum ="9";
	public string rang = "分先";
}
