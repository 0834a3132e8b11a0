/*
 * Switches Unity to the scene named LoginScene through Application.LoadLevel.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class LoadLoginSceneCommand : EventCommand
{
    [Inject]
    public IGlobalModel globalModel { get; set; }
    public override void Execute()
    {
        Application.LoadLevel("LoginScene");
    }
}
