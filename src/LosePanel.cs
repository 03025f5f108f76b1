/*
 * Lose screen that pauses time while shown and restores it on hide. Retry reloads the active scene
 * and Exit loads build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LosePanel : PanelBase
{
    public Text CurrGetCoin;

    protected override void OnButtonActionHand(string buttonName)
    {
        base.OnButtonActionHand(buttonName);

        switch (buttonName)
        {
            case "btnRetry":
                Retry();
                break;
            case "btnExit":
                Exit();
                break;
        }
    }

    public void Retry()
    {
        // Hiding first puts timeScale back to 1 before the new scene loads.
        HidePanel();
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void Exit()
    {
        HidePanel();
        SceneManager.LoadScene(0);
    }


    public override void ShowPanel()
    {
        base.ShowPanel();
        Time.timeScale = 0;

        // Shows the current level score divided by ten, e.g. 570 displays as 57.
        CurrGetCoin.text = string.Format("{0}", GameLastingData.CurrSceneLevelScore/10);
    }

    public override void HidePanel()
    {
        base.HidePanel();
        Time.timeScale = 1;
    }
}
