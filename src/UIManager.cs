/*
 * Holds the scene's panels for other scripts to reach; Awake stores the newest instance in
 * Instance.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
    public static UIManager Instance;

    public PopPanel PopPanel;
    public SelScenePanel SelScenePanel;
    public SettingPanel SettingPanel;
    public LoadingPanel LoadingPanel;
    public LosePanel LosePanel;

    void Awake()
    {
        Instance = this;
    }
}
