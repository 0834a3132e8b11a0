/*
 * A value type holding a guide position as section, node and step numbers.
 */
using UnityEngine;

public struct PushGuideProgressReq
{
	public int studysection;
	public int studynode;
	public int studystep;
	
	public PushGuideProgressReq(int studysection, int studynode, int studystep)
	{
		this.studysection = studysection;
		this.studynode = studynode;
		this.studystep = studystep;
	}
}
