using UnityEngine;

/// <summary>
/// The game's data; all but the level's score is saved, so it lasts from one run to the next.
/// </summary>
public static class GameLastingData
{
    public static int CurrSceneLevelScore;

    public static int ControllerTypeIdx
    {
        get { return PlayerPrefs.GetInt("ControllerTypeIdx", 0); }
        set { PlayerPrefs.SetInt("ControllerTypeIdx", value); }
    }

    public static int TotalCoin
    {
        get { return PlayerPrefs.GetInt("TotalCoin", 0); }
        set { PlayerPrefs.SetInt("TotalCoin", value); }
    }

    public static int LastSelSceneIdx
    {
        get { return PlayerPrefs.GetInt("LastSelSceneIdx", 0); }
        set { PlayerPrefs.SetInt("LastSelSceneIdx", value); }
    }
}
