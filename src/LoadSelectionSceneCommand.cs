/*
 * Switches Unity to the scene named SelectionScene through Application.LoadLevel.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class LoadSelectionSceneCommand : EventCommand
{
    [Inject]
    public IGlobalModel globalModel { get; set; }
    public override void Execute()
    {
        Application.LoadLevel("SelectionScene");
    }
}
