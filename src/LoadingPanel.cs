/*
 * Shows the panel, waits timeOut seconds, calls GameAdsManager.LoadGame, then loads "Scene" plus
 * the last selected index, e.g. index 3 loads "Scene3".
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingPanel : PanelBase
{
    public void StartGame(float timeOut = 1f)
    {
        gameObject.SetActive(true);
        StartCoroutine(PlayGameTimeOut(timeOut));
    }

    private IEnumerator PlayGameTimeOut(float timeOut)
    {
        yield return new WaitForSeconds(timeOut);
        GameAdsManager.LoadGame();
        SceneManager.LoadScene("Scene" + GameLastingData.LastSelSceneIdx);
    }
}
