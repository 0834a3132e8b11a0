/*
 * Event command with an empty Execute body, so running it changes no state and dispatches nothing.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using System.Timers;

public class CountDownTimeCommand : EventCommand
{

    public CountDownTimeCommand()
        : base()
    {
    }

    public override void Execute()
    {
    }
}
