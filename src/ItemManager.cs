/*
 * Awake stores the newest instance in Instance; GameOver(false) shows the lose panel, and
 * GameOver(true) does nothing here.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour
{
    public static ItemManager Instance;

    void Awake()
    {
        Instance = this;
    }

    public void GameOver(bool isWin)
    {
        if (!isWin)
        {
            UIManager.Instance.LosePanel.ShowPanel();
        }
    }
}
