// The host, in place of Unity and the player: makes each scene's objects, steps the frames and plays
// the commands read from standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Set by Build for each level scene, and read by the offroad and drop commands.
Collider field = null, loadArea = null;
// Must be set before the first LoadScene, which calls Builder at once to make the scene's objects.
SceneManager.Builder = Build;
// Index 0 is Menu, the only build scene.
SceneManager.LoadScene(0);
Step();
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // A blank line gives null and falls through to the help text.
    switch (words.FirstOrDefault())
    {
        case "click":
            // Only active objects are searched, so a button in a hidden panel can't be clicked;
            // every active button with that name fires.
            foreach (Button button in GameObject.FindObjectsOfType<Button>().Where(b => b.name == words[1]))
                button.onClick.Invoke();
            break;
        case "wait":
            // At the fixed 0.02 s step, wait 1 runs 50 frames, and the Step below adds one more.
            Engine.Run(float.Parse(words[1]));
            break;
        case "reward":
            GameInterface.Current.AddCoins(int.Parse(words[1]));
            break;
        case "score":
            GameLastingData.CurrSceneLevelScore = int.Parse(words[1]);
            break;
        case "lift":
            // Lifts the first N wheels in the order they were made: lift 2 leaves Wheel3 and
            // Wheel4 on the road.
            foreach (WheelCollider wheel in GameObject.FindObjectsOfType<WheelCollider>().Take(int.Parse(words[1])))
                wheel.ground = null;
            break;
        case "offroad":
            // Puts every wheel on the untagged field collider instead of the Road-tagged one.
            foreach (WheelCollider wheel in GameObject.FindObjectsOfType<WheelCollider>())
                wheel.ground = field;
            break;
        case "drop":
            // Calls OnTriggerExit with the load area on the first N items, which clears their
            // CheckIsOnCar.
            foreach (Item item in GameObject.FindObjectsOfType<Item>().Take(int.Parse(words[1])))
                item.OnTriggerExit(loadArea);
            break;
        default:
            Console.WriteLine("commands: click NAME, wait SECONDS, reward COINS, score POINTS, lift WHEELS, offroad, drop ITEMS");
            break;
    }
    Step();
}

// Runs a frame and prints the status line, with the active objects under the UI root.
void Step()
{
    // Running for deltaTime gives exactly one frame, because the loop stops once time reaches the
    // step.
    Engine.Run(Time.deltaTime);
    // Last picks the newest object named UI, which belongs to the current scene.
    GameObject ui = GameObject.All.Last(o => o.name == "UI");
    // Each active object in the UI tree prints as its name, or as "name: text" when it has a Text.
    var names = ui.Tree().Where(o => o.activeInHierarchy)
        .Select(o => o.components.OfType<Text>().Select(t => o.name + ": " + t.text).FirstOrDefault() ?? o.name);
    Console.WriteLine($"[{SceneManager.GetActiveScene().name}] coins {GameLastingData.TotalCoin}, time x{Time.timeScale}, "
        + $"tilt {RCC_Settings.Instance.useAccelerometerForSteering}, wheel {RCC_Settings.Instance.useSteeringWheelForSteering}; {string.Join(" ", names)}");
}

// Returns the buttons' objects in the order of names, so callers can pick them by position.
GameObject[] Buttons(GameObject parent, params string[] names) =>
    names.Select(name => new GameObject(name, parent).AddComponent<Button>().gameObject).ToArray();

// A panel under the UI root, hidden, with its buttons.
T Panel<T>(GameObject ui, string name, params string[] buttons) where T : Component, new()
{
    var panel = new GameObject(name, ui);
    // While hidden, the engine skips the panel, so its Awake, which hooks the buttons, runs only
    // in the first frame after it is shown.
    panel.SetActive(false);
    Buttons(panel, buttons);
    return panel.AddComponent<T>();
}

// Called by SceneManager.LoadScene: Menu gets sound, the main panel with its exit dialog and the
// scene and setting panels; any other name gets a level with a car.
void Build(string scene)
{
    // Each scene gets a new UI root, and its UIManager sets Instance only at the next frame's
    // Awake.
    var ui = new GameObject("UI");
    var uiManager = ui.AddComponent<UIManager>();
    if (scene == "Menu")
    {
        new GameObject("AdsStart").AddComponent<AdsStart>();
        var sound = new GameObject("Sound");
        var soundManager = sound.AddComponent<SoundManagerSingle>();
        soundManager.BgSource = sound.AddComponent<AudioSource>();
        soundManager.Clips = new[] { new AudioClip { name = "MenuMusic" } };

        var main = new GameObject("MainPanel", ui);
        Buttons(main, "btnShare", "btnRate", "btnPlay", "btnExit", "btnMore", "btnSet");
        var mainPanel = main.AddComponent<MainPanel>();
        mainPanel.exitDiagle = new GameObject("ExitDialog", main);
        mainPanel.exitDiagle.SetActive(false);
        mainPanel.ShareTitle = new GameObject("ShareTitle", mainPanel.exitDiagle);
        var dialogButtons = Buttons(mainPanel.exitDiagle, "btnYes", "btnNo", "btnDialogClose",
            "btnIcon1", "btnIcon2", "btnShareGame1", "btnShareGame2");
        // Indexes 0 and 1 follow the names btnYes and btnNo above.
        mainPanel.BtnYes = dialogButtons[0];
        mainPanel.BtnNo = dialogButtons[1];
        uiManager.SelScenePanel = Panel<SelScenePanel>(ui, "SelScenePanel", "btnScene1", "btnScene2", "btnScene3");
        uiManager.SettingPanel = Panel<SettingPanel>(ui, "SettingPanel", "btnController0", "btnController1", "btnController2", "btnClose");
    }
    uiManager.PopPanel = Panel<PopPanel>(ui, "PopPanel", "btnClose");
    uiManager.PopPanel.Message = new GameObject("Message", uiManager.PopPanel.gameObject).AddComponent<Text>();
    if (scene == "Menu")
    {
        uiManager.LoadingPanel = Panel<LoadingPanel>(ui, "LoadingPanel");
        return;
    }

    uiManager.LosePanel = Panel<LosePanel>(ui, "LosePanel", "btnRetry", "btnExit");
    uiManager.LosePanel.CurrGetCoin = new GameObject("CurrGetCoin", uiManager.LosePanel.gameObject).AddComponent<Text>();
    new GameObject("ItemManager").AddComponent<ItemManager>();
    // The only object tagged Road; field keeps the default tag.
    var road = new GameObject("Road") { tag = "Road" }.AddComponent<Collider>();
    field = new GameObject("Field").AddComponent<Collider>();
    var car = new GameObject("Car");
    car.AddComponent<RoadCollisionCheck>();
    car.AddComponent<WheelTriggerCheck>();
    for (int i = 1; i <= 4; i++)
        new GameObject("Wheel" + i, car).AddComponent<WheelCollider>().ground = road;
    // Tagged Car, the tag that Item checks, so entering or leaving this collider sets or clears
    // CheckIsOnCar.
    loadArea = new GameObject("LoadArea", car) { tag = "Car" }.AddComponent<Collider>();
    car.AddComponent<ItemCollisionCheckManager>();
    // Called directly, so all five items are on the car before the first frame.
    for (int i = 1; i <= 5; i++)
        new GameObject("Item" + i, car).AddComponent<Item>().OnTriggerEnter(loadArea);
}
