// Does the engine's part for the real scripts: builds what the menu and mission scenes hold,
// calls Awake, Start and Update as Unity does, and plays as a player would.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Makes a new named object, which joins the engine's scene list as it is built, and attaches
    /// one T to it. The component is returned, and its gameObject leads back to the object.
    /// </summary>
    public static T Part<T>(string name = "Object") where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// Buttons, markers and HUD pieces start inactive, as in the scenes, so whatever is shown later
    /// was switched on by a script's Start or Update.
    /// </summary>
    public static GameObject Hidden(string name = "Object")
    {
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    /// <summary>
    /// SendMessage reaches every component on each part's object, not only the part itself, and the
    /// parts are handled in the order given.
    /// </summary>
    public static void Send(string message, params Component[] parts)
    {
        foreach (Component part in parts)
        {
            part.gameObject.SendMessage(message);
        }
    }

    // The mission menu, awake: three mission buttons and the Play panel.
    public static LevelSelection Menu()
    {
        LevelSelection selection = Part<LevelSelection>("Levels");
        selection.SelectBtn = new List<GameObject>();
        // Index i is the same mission in all three lists and in the buttons. So details[i] is the
        // text the tests expect on button i after Start, and picture i is the sprite they expect
        // on it.
        string[] details = { "Drive around the city", "Clear the harbour of enemies", "Collect the parcels" };
        for (int i = 0; i < details.Length; i++)
        {
            LevelInfo info = Part<LevelInfo>("Mission Button " + i);
            // The background Image sits on the button's own object, and the Lock, Title and other
            // pieces each get an object of their own.
            info.instence = new LevelData
            {
                LevelBgImg = info.gameObject.AddComponent<Image>(),
                LockImg = Part<Image>("Lock"),
                Title = Part<Text>("Title"),
                Discription = Part<Text>("Discription"),
                SelectBtn = Hidden("Select"),
                SelectedBtn = Hidden("Selected"),
            };
            // The Button shares its object with the LevelInfo, so
            // LevelsBtnList[i].GetComponent<LevelInfo>() finds the mission data from a button.
            selection.LevelsBtnList.Add(info.gameObject.AddComponent<Button>());
            // The sprite is named only so that the Play panel line printed below is readable.
            selection.ImgList.Add(new Sprite { name = "Mission picture " + i });
            selection.LevelDetailsList.Add(details[i]);
        }
        PlayBtnInfo play = Part<PlayBtnInfo>("Play");
        play.instence = new LevelDataShow { LevelBgImg = Part<Image>("Picture"), Title = Part<Text>("Title"), Discription = Part<Text>("Discription") };
        selection.Play = play.gameObject;
        // Only the selection gets Awake. The mission buttons and the Play object get no message
        // here.
        Send("Awake", selection);
        return selection;
    }

    // The mission scene, awake: a free drive (0), a fight with two enemies (1), a collect mission
    // with three checkpoints (2), two vehicles and three hints.
    public static LevelManager Mission()
    {
        HintManager hints = Part<HintManager>("Hints");
        hints.HintText = Part<Text>("Hint");
        // The hints are shown in this order, one more each time the player reaches a trigger.
        hints.HintList.AddRange(new[] { "Follow the road", "Beat the mission", "Drive into the parking" });
        LevelManager manager = Part<LevelManager>("Level Manager");
        manager.ScoreObj = Hidden("Score");
        manager.HealthObj = Hidden("Health");
        manager.KillObj = Hidden("Kills");
        manager.CrossObj = Hidden("Cross");
        manager.MiniMap = Hidden("Mini Map");
        manager.Arrow = Hidden("Arrow");
        // Index 0 is the Truck and index 1 is the Jeep. The shop tests expect buying or selecting
        // vehicle 1 to make the Jeep the active one.
        manager.Players = new[] { Hidden("Truck"), Hidden("Jeep") };
        manager.LevelsData = new LevelManagerData[3];
        for (int i = 0; i < 3; i++)
        {
            // Only mission 1 is a fight. Each mission gets its own hidden start, enemies, battle
            // field and parking, so Start can show one mission's set and leave the rest hidden.
            manager.LevelsData[i] = new LevelManagerData
            {
                isFight = i == 1,
                EnemyCount = 2,
                CheckPointCount = 3,
                LevelPosPos = Hidden("Start"),
                Enemy = Hidden("Enemies"),
                BattleField = Hidden("Battle Field"),
                Parking = Hidden("Parking"),
            };
        }
        // Hints wakes first, so HintManager.instence becomes this Hints object before the
        // manager's Awake runs, unless an earlier one is still held.
        Send("Awake", hints, manager);
        return manager;
    }

    static void Main()
    {
        // With Level 1, the tests expect missions 0 and 1 to be open and mission 2 to be locked.
        PlayerPrefs.SetInt("Level", 1);
        LevelSelection selection = Menu();
        Send("Start", selection);
        foreach (Button button in selection.LevelsBtnList)
        {
            LevelData mission = button.GetComponent<LevelInfo>().instence;
            // With Level 1, only "Mission 2" gets the [locked] mark.
            Console.WriteLine(mission.Title.text + ": " + mission.Discription.text + (button.interactable ? "" : " [locked]"));
        }

        LevelInfo picked = selection.LevelsBtnList[1].GetComponent<LevelInfo>();
        // Picking mission 1 stores 1 under CLevel, and the mission scene below reads it.
        picked.LevelFn();
        Console.WriteLine("Selected: " + picked.instence.Title.text + ", CLevel " + PlayerPrefs.GetInt("CLevel"));
        selection.PlayBtnUpdateInfo(picked.instence.Title.text, picked.instence.Discription.text, picked.instence.LevelBgImg);
        PlayBtnInfo play = selection.Play.GetComponent<PlayBtnInfo>();
        Console.WriteLine("Play panel: " + play.instence.Title.text + ", " + play.instence.LevelBgImg.sprite.name);
        play.LevelFn();
        Console.WriteLine("Active scene: build index " + SceneManager.GetActiveScene().buildIndex);

        // The mission is built after the load, so its objects belong to the new scene. CLevel 1
        // makes it the fight.
        LevelManager manager = Mission();
        NextHint trigger = Part<NextHint>("Hint Trigger");
        Send("Start", manager);
        LevelManagerData fight = manager.LevelsData[1];
        // Array.Find returns the first active vehicle. With no vehicle bought or selected, the
        // tests expect the Truck.
        Console.WriteLine("Mission 1 started: vehicle " + Array.Find(manager.Players, p => p.activeSelf).name + ", enemies to kill " + manager.TotalKill);
        Console.WriteLine("Hint: " + HintManager.instence.HintText.text);

        // The player drives into the hint trigger, then destroys an enemy a frame.
        Collider player = manager.Players[0].AddComponent<Collider>();
        player.gameObject.tag = "Player";
        // SendMessage passes the collider as the single argument of OnTriggerEnter.
        trigger.gameObject.SendMessage("OnTriggerEnter", player);
        Console.WriteLine("Hint: " + HintManager.instence.HintText.text);
        // The frames run with TempKill at 0, 1 and 2 against TotalKill 2. The tests expect Parking
        // shown and the enemies hidden only on the last frame. TempKill goes up after printing, so
        // each line shows what Update did for that count.
        for (int frame = 0; frame < 3; frame++)
        {
            Send("Update", manager);
            Console.WriteLine("Kills " + manager.TempKill + "/" + manager.TotalKill + ": Parking " + (fight.Parking.activeSelf ? "shown" : "hidden") + ", enemies " + (fight.Enemy.activeSelf ? "shown" : "hidden"));
            manager.TempKill++;
        }
    }
}
