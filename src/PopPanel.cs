/*
 * ShowMessage sets the Message text and then shows the panel; its btnClose button hides the panel
 * again.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopPanel : PanelBase
{
    public Text Message;

    public void ShowMessage(string message)
    {
        Message.text = message;
        ShowPanel();
    }

    protected override void OnButtonActionHand(string buttonName)
    {
        base.OnButtonActionHand(buttonName);

        switch (buttonName)
        {
            case "btnClose":
                HidePanel();
                break;
        }
    }
}
