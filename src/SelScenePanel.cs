/*
 * A scene button click saves the scene's number as the last selected index, then starts loading
 * through the UIManager's LoadingPanel.
 */
using UnityEngine;

public class SelScenePanel : PanelBase
{
    protected override void OnButtonActionHand(string buttonName)
    {
        base.OnButtonActionHand(buttonName);

        switch (buttonName)
        {
            // btnScene1, btnScene2...: the number names the scene to load.
            case var scene when scene.StartsWith("btnScene"):
                // For example, btnScene3 saves 3.
                GameLastingData.LastSelSceneIdx = int.Parse(scene.Substring("btnScene".Length));
                UIManager.Instance.LoadingPanel.StartGame();
                break;
        }
    }
}
