/*
 * Base of the panels: Awake hooks every button under the panel to OnButtonActionHand, which
 * subclasses override by button name; ShowPanel and HidePanel toggle the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelBase : MonoBehaviour
{
    protected virtual void Awake()
    {
        // Hidden buttons too, such as those of a dialog that opens later.
        foreach (Button button in GetComponentsInChildren<Button>(true))
        {
            // Copied here, so each listener passes its own button's name as read at Awake.
            string buttonName = button.name;
            button.onClick.AddListener(() => OnButtonActionHand(buttonName));
        }
    }

    protected virtual void OnButtonActionHand(string buttonName)
    {
    }

    public virtual void ShowPanel()
    {
        gameObject.SetActive(true);
    }

    public virtual void HidePanel()
    {
        gameObject.SetActive(false);
    }
}
