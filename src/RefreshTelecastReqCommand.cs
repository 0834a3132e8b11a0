/*
 * Command whose Execute is empty, so running it has no effect.
 */
using UnityEngine;

using strange.extensions.command.impl;
public class RefreshTelecastReqCommand : EventCommand
{
    public RefreshTelecastReqCommand()
    {
    }

    public override void Execute()
    {
    }
}
