/*
 * Handles the person-info response by dispatching DanRemouldCommandEvent.OnGetPersonInfo.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class DanRemouldPersonInfoRspCommand : EventCommand
{
	public override void Execute()
	{
		dispatcher.Dispatch(DanRemouldCommandEvent.OnGetPersonInfo);
	}
}
