/*
 * Builds each scene's objects by hand, adding the scripts and filling their fields with the
 * objects they point to. Register stores one builder per scene name in Engine.Scenes; Level1 and
 * Level2 share Level, which differs only in the props object's name. The helpers create bare
 * objects: Make parents a new object under a transform or leaves it at the root, Label adds a
 * Text, Picture adds an Image, and Art makes a Sprite that has only a name. Each builder makes its
 * own Canvas, which Game.Screen then prints.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

/// <summary>
/// Scenes builds the five scenes the scripts load, wired as the Inspector would; art is a sprite's name only
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Program calls Register before Game.Start, which loads "MainMenu".
        Engine.Scenes["MainMenu"] = MainMenu;
        Engine.Scenes["Vehicleselect"] = Vehicleselect;
        Engine.Scenes["LevelSelection"] = LevelSelection;
        // The lambda passes the scene name on, so this scene's props object is named
        // "Level1_props".
        Engine.Scenes["Level1"] = () => Level("Level1");
        Engine.Scenes["Level2"] = () => Level("Level2");
    }

    static void MainMenu()
    {
        GameObject menu = new GameObject("MainMenu");
        MainMenuBttn_Click click = menu.AddComponent<MainMenuBttn_Click>();
        menu.AddComponent<AudioSource>();
        Transform canvas = Canvas();
        Label("ScoreText", canvas);
        // The sound button's Image starts with no sprite; its two candidate sprites follow in
        // order, sound_on then sound_off.
        click.soudnBttn = Make("soudnBttn", canvas).AddComponent<Image>();
        click.soundBttnTexture = new Sprite[] { Art("sound_on"), Art("sound_off") };
        click.warning_panel = Make("warning_panel", canvas);
        // The warning panel starts inactive, so Screen omits it until it is shown.
        click.warning_panel.SetActive(false);
    }

    static void Vehicleselect()
    {
        Transform canvas = Canvas();
        // CarSelection sits on coins_popup, which makes the "insufficient" label its child.
        CarSelection selection = Make("coins_popup", canvas).AddComponent<CarSelection>();
        selection.insufficient = Label("insufficient", selection.transform);
        selection.insufficient.text = "Not enough coins";
        selection.TotalCoin = Label("TotalCoin", canvas);
        selection.Prev = Make("Prev", canvas);
        selection.c1 = Make("c1", canvas);
        selection.c2 = Make("c2", canvas);
        selection.c3 = Make("c3", canvas);
        selection.Next = Make("Next", canvas);
        // The lock icon, cost text and buy text arrays each hold one element.
        selection.lockIcon = new Image[] { Picture("lockIcon", canvas, "lock") };
        selection.CostText = new GameObject[] { Label("CostText", Make("cost", canvas).transform).gameObject };
        Image buy = Picture("Buy_bttn", canvas, "buy");
        // The Buy image gets a Button, so Screen can mark it locked.
        selection.buy = buy.gameObject.AddComponent<Button>();
        selection.BuyText = new GameObject[] { Label("BuyText", buy.transform).gameObject };
        selection.storePanel = Make("storePanel", canvas);
    }

    static void LevelSelection()
    {
        GameObject manager = new GameObject("LevelSelection");
        LevelSelection levels = manager.AddComponent<LevelSelection>();
        manager.AddComponent<AudioSource>();
        levels.btnContainer = Picture("btnContainer", Canvas(), "panel");
        levels.ExtraTexture = new Sprite[] { Art("button1"), Art("button2"), Art("button3"), Art("button4"), Art("button5") };
        // Twenty buttons named Level1 to Level20, each with a Button and a child Text, all under
        // btnContainer.
        for (int i = 1; i <= 20; i++)
        {
            Image button = Picture("Level" + i, levels.btnContainer.transform, "button");
            button.gameObject.AddComponent<Button>();
            Label("Text", button.transform);
        }
    }

    // levels 1-12 play in Level1 and 13-20 in Level2: the two differ only in their props
    static void Level(string name)
    {
        GameObject manager = new GameObject("GamePlay");
        GamePlay gamePlay = manager.AddComponent<GamePlay>();
        manager.AddComponent<AD>();
        manager.AddComponent<TrollyManagement>();
        manager.AddComponent<soundControll>();
        manager.AddComponent<AudioSource>();
        Transform canvas = Canvas();
        // Positions matter: UI[5] is HUD, UI[6] GetSetGo and UI[10] Tutorial; slots 7 and 8 stay
        // null.
        string[] panels = { "LevelComplete", "LevelFailed", "AllLevelsDone", "Pause", "TimeUp", "HUD", "GetSetGo", null, null, "Controls", "Tutorial", "MoreLife", "MoreTime" };
        gamePlay.UI = new GameObject[panels.Length];
        for (int i = 0; i < panels.Length; i++)
            if (panels[i] != null)
                gamePlay.UI[i] = Make(panels[i], canvas);
        // score_txt labels go into LevelComplete, LevelFailed, AllLevelsDone and TimeUp; Pause, at
        // index 3, gets none.
        foreach (int i in new int[] { 0, 1, 2, 4 })
            Label("score_txt", gamePlay.UI[i].transform);
        Transform hud = gamePlay.UI[5].transform;
        Label("Distance_mesh", hud);
        Label("time", hud).gameObject.AddComponent<timer>();
        Label("parking_txt", hud);
        Label("coin_txt", hud);
        Label("P_txt", hud);
        gamePlay.healthSlider = Make("healthSlider", hud);
        gamePlay.healthSlider.AddComponent<Slider>();
        Label("FPS", hud).gameObject.AddComponent<HUDFPS>();
        Label("count", gamePlay.UI[6].transform).gameObject.AddComponent<Animator>().enabled = false;
        // The order is tutorial_1, tutorial_0, tutorial_2, so tut[0] is tutorial_1.
        gamePlay.tut = new GameObject[] { Make("tutorial_1", gamePlay.UI[10].transform), Make("tutorial_0", gamePlay.UI[10].transform), Make("tutorial_2", gamePlay.UI[10].transform) };

        gamePlay.arrow = Make("arrow", null);
        gamePlay.camera = Make("camera", null);
        gamePlay._EnemyPosition = Make("EnemyPosition", null);
        // 22 positions cover indexes 0 to 21, the range TrollyManagement.levelPath uses. Position
        // i sits at x = 10*(i%6+1), z = 20*(i/6): position7 is at (20, 0, 20) and position21 at
        // (40, 0, 60).
        for (int i = 0; i < 22; i++)
        {
            GameObject position = Make("position" + i, gamePlay._EnemyPosition.transform);
            position.transform.position = new Vector3(10 * (i % 6 + 1), 0, 20 * (i / 6));
            position.AddComponent<Renderer>();
        }
        // EnemyContainer starts empty; Game's park command searches its active children.
        gamePlay.EnemyContainer = Make("EnemyContainer", null);
        GameObject parkingArea = Make("ParkingArea", null);
        parkingArea.AddComponent<Collider>();
        parkingArea.AddComponent<ParkingTrigger>();
        // The ParkingArea is inactive and is not a child of EnemyContainer.
        parkingArea.SetActive(false);
        gamePlay.Enemy_ = new GameObject[] { parkingArea };
        // There is one props object, so index 0 in propsPosition refers to it.
        gamePlay.levelProps = new GameObject[] { Make(name + "_props", null) };
        gamePlay.levelPropsPostion = Make("PropsPosition", null);
        gamePlay.Players = new GameObject[3];
        // Three cars, car1 to car3, matching the three rows of levelTimer.
        for (int i = 0; i < 3; i++)
        {
            GameObject car = gamePlay.Players[i] = Make("car" + (i + 1), null);
            car.AddComponent<Rigidbody>();
            car.AddComponent<Collider>();
            car.AddComponent<CarGameplay>();
            car.AddComponent<CarController>().enabled = false;
            car.AddComponent<CarAudio>().enabled = false;
            car.AddComponent<CarUserControl>().enabled = false;
            // The hitch is each car's only child, which is why Game's trolly command uses
            // GetChild(0).
            Make("hitch", car.transform).AddComponent<JointTrolly>();
        }
        // Game finds these two by object name ("trolly", "checkpoint"); their tags are "trolly"
        // and "lastPosition".
        Make("trolly", null).AddComponent<Collider>().gameObject.tag = "trolly";
        Make("checkpoint", null).AddComponent<Collider>().gameObject.tag = "lastPosition";
    }

    static Transform Canvas()
    {
        return new GameObject("Canvas").AddComponent<Canvas>().transform;
    }

    static GameObject Make(string name, Transform parent)
    {
        GameObject gameObject = new GameObject(name);
        // A null parent leaves the object at the root.
        gameObject.transform.parent = parent;
        return gameObject;
    }

    static Text Label(string name, Transform parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    static Image Picture(string name, Transform parent, string sprite)
    {
        Image image = Make(name, parent).AddComponent<Image>();
        image.sprite = Art(sprite);
        return image;
    }

    static Sprite Art(string name)
    {
        // The sprite carries only its name, which Screen prints in brackets.
        return new Sprite { name = name };
    }
}
