/*
 * Keeps one persistent setup object across scenes that sets the ad package, registers the game
 * interface, applies the saved steering mode on Start and forwards rate and share clicks to the ad
 * manager.
 */
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 广告启动类
/// </summary>
public class AdsStart : MonoBehaviour
{
    public static AdsStart Instance;

    void Awake()
    {
        // A later copy from a reloaded scene destroys itself, so setup runs once.
        if (Instance)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        //设置包名
        GameAdsManager.SetPackage("com.trucker.driver.speedfun");
        //实现游戏中接口
        GameInterface gameInterface = new GameInterfaceImp();
        gameInterface.SetInterface(gameInterface);
        DontDestroyOnLoad(gameObject);
    }

    public void Start()
    {
        InitControllerType();
    }

    void InitControllerType()
    {
        // 0 disables tilt and wheel steering, 1 enables tilt only, 2 wheel only; other values
        // leave settings unchanged.
        switch (GameLastingData.ControllerTypeIdx)
        {
            case 0:
                RCC_Settings.Instance.useAccelerometerForSteering = false;
                RCC_Settings.Instance.useSteeringWheelForSteering = false;
                break;
            case 1:
                RCC_Settings.Instance.useAccelerometerForSteering = true;
                RCC_Settings.Instance.useSteeringWheelForSteering = false;
                break;
            case 2:
                RCC_Settings.Instance.useAccelerometerForSteering = false;
                RCC_Settings.Instance.useSteeringWheelForSteering = true;
                break;
        }
    }

    //点击评价游戏
    public void OnClickRate()
    {
        GameAdsManager.RateGame();
    }

    //点击推荐其他游戏
    public void OnClickShare()
    {
        GameAdsManager.ShareOther();
    }

}
