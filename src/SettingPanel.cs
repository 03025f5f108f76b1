using UnityEngine;

public class SettingPanel : PanelBase
{
    protected override void OnButtonActionHand(string buttonName)
    {
        base.OnButtonActionHand(buttonName);

        switch (buttonName)
        {
            // btnController0, 1 or 2: buttons, accelerometer or steering wheel; AdsStart applies it
            // at the next start.
            case var controller when controller.StartsWith("btnController"):
                GameLastingData.ControllerTypeIdx = int.Parse(controller.Substring("btnController".Length));
                break;
            case "btnClose":
                HidePanel();
                break;
        }
    }
}
