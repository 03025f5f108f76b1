/*
 * Main menu that on Start notifies GameAdsManager, plays menu music and maps button names to
 * share, rate, settings, scene selection, store downloads or one shared dialog. The static
 * IsFirstEnterMenu flag keeps its value across scene loads, so only the first Start leaves this
 * menu showing. Later Starts hide it and open the scene-selection panel directly.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainPanel : PanelBase
{
    public GameObject exitDiagle;

    public GameObject ShareTitle;
    public GameObject BtnYes;
    public GameObject BtnNo;
    /// <summary>
    /// Static, so it is not reset when this component is created again with the scene.
    /// </summary>
    private static bool IsFirstEnterMenu = true;

    // Use this for initialization
    public void Start()
    {
        GameAdsManager.GameStart();
        SoundManagerSingle.Instance.PlayBg("MenuMusic");
        if (IsFirstEnterMenu)
        {
            IsFirstEnterMenu = false;
        }
        else
        {
            HidePanel();
            UIManager.Instance.SelScenePanel.ShowPanel();
        }
    }

    protected override void OnButtonActionHand(string buttonName)
    {
        base.OnButtonActionHand(buttonName);

        switch (buttonName)
        {
            case "btnShare":
                AdsStart.Instance.OnClickShare();
                break;
            case "btnRate":
                AdsStart.Instance.OnClickRate();
                break;
            case "btnPlay":
                UIManager.Instance.SelScenePanel.ShowPanel();
                HidePanel();
                break;
            case "btnExit":
                OnOpenExit();
                break;
            case "btnMore":
                OnOpenMore();
                break;
            case "btnSet":
                UIManager.Instance.SettingPanel.ShowPanel();
                break;
            case "btnYes":
                // Reachable only from the exit view, because OnOpenMore deactivates BtnYes.
                Application.Quit();
                break;
            case "btnNo":
                OnCloseDialog();
                break;
            case "btnDialogClose":
                OnCloseDialog();
                break;
            // Each icon and share button pair opens the same package id through
            // GameAdsManager.OpenDownload.
            case "btnIcon1":
            case "btnShareGame1":
                GameAdsManager.OpenDownload("com.moto.racing.weltetec");
                break;
            case "btnIcon2":
            case "btnShareGame2":
                GameAdsManager.OpenDownload("com.racing.game.car.high.speed");
                break;
        }
    }

    private void OnOpenMore()
    {
        // Reuses the exit dialog object as the more-games view by turning off its title and yes/no
        // buttons.
        exitDiagle.SetActive(true);

        ShareTitle.SetActive(false);
        BtnYes.SetActive(false);
        BtnNo.SetActive(false);
    }

    private void OnOpenExit()
    {
        // The title and buttons must be turned back on, since OnOpenMore may have hidden them.
        exitDiagle.SetActive(true);
        ShareTitle.SetActive(true);
        BtnYes.SetActive(true);
        BtnNo.SetActive(true);
    }

    private void OnCloseDialog()
    {
        exitDiagle.SetActive(false);
    }
}
