/*
 * Drives the mission menu and the mission scene built by Program.Menu and Program.Mission, then
 * checks what the scripts show. The constructor clears PlayerPrefs and the three instence fields
 * before every test, because xUnit makes a new instance per test and HintManager.Awake keeps any
 * instence already set. Level decides how many menu missions are open, LevelFn on a button stores
 * CLevel, and CLevel picks which of the three missions Start sets up.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MissionTests
{
    public MissionTests()
    {
        PlayerPrefs.DeleteAll();
        LevelSelection.instence = null;
        LevelManager.instence = null;
        HintManager.instence = null;
    }

    /// <summary>
    /// The mission data behind button i.
    /// </summary>
    static LevelData Mission(LevelSelection selection, int i)
    {
        return selection.LevelsBtnList[i].GetComponent<LevelInfo>().instence;
    }

    [Fact]
    public void MenuTitlesAndUnlocksUpToLevel()
    {
        PlayerPrefs.SetInt("Level", 1);
        LevelSelection selection = Program.Menu();
        Program.Send("Start", selection);

        string[] titles = { "Free Mission", "Mission 1", "Mission 2" };
        for (int i = 0; i < 3; i++)
        {
            LevelData mission = Mission(selection, i);
            Assert.Equal(i, mission.LevelID);
            Assert.Equal(titles[i], mission.Title.text);
            Assert.Equal(selection.LevelDetailsList[i], mission.Discription.text);
            Assert.Same(selection.ImgList[i], mission.LevelBgImg.sprite);
            // With Level 1, buttons 0 and 1 must be clickable, must hide the lock and must show
            // Select. Button 2 must be locked.
            Assert.Equal(i <= 1, selection.LevelsBtnList[i].interactable);
            Assert.Equal(i > 1, mission.LockImg.gameObject.activeSelf);
            Assert.Equal(i <= 1, mission.SelectBtn.activeSelf);
        }
    }

    [Fact]
    public void PickingAMissionSelectsOnlyIt()
    {
        PlayerPrefs.SetInt("Level", 2);
        LevelSelection selection = Program.Menu();
        Program.Send("Start", selection);

        // Mission 2 is picked first and mission 1 last, so only the last pick may stay selected
        // and be stored as CLevel.
        selection.LevelsBtnList[2].GetComponent<LevelInfo>().LevelFn();
        selection.LevelsBtnList[1].GetComponent<LevelInfo>().LevelFn();

        Assert.Equal(1, PlayerPrefs.GetInt("CLevel"));
        for (int i = 0; i <= 2; i++)
        {
            Assert.Equal(i == 1, selection.SelectedBtn[i].activeSelf);
            Assert.Equal(i != 1, selection.SelectBtn[i].activeSelf);
        }
    }

    [Fact]
    public void PlayPanelShowsTheMissionAndPlayLoadsIt()
    {
        // No Level is stored after the reset, so GetInt reads 0. Only the panel's contents and the
        // scene load are checked here.
        LevelSelection selection = Program.Menu();
        Program.Send("Start", selection);
        LevelDataShow panel = selection.Play.GetComponent<PlayBtnInfo>().instence;
        LevelData mission = Mission(selection, 1);

        selection.PlayBtnUpdateInfo(mission.Title.text, mission.Discription.text, mission.LevelBgImg);
        Assert.Equal("Mission 1", panel.Title.text);
        Assert.Equal(selection.LevelDetailsList[1], panel.Discription.text);
        Assert.Same(selection.ImgList[1], panel.LevelBgImg.sprite);

        selection.Play.GetComponent<PlayBtnInfo>().LevelFn();
        // Pressing Play is expected to load build index 2.
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void MissionStartsByItsKind()
    {
        PlayerPrefs.SetInt("CLevel", 1);
        LevelManager manager = Program.Mission();
        Program.Send("Start", manager);
        LevelManagerData fight = manager.LevelsData[1];
        Assert.True(fight.LevelPosPos.activeSelf && fight.Enemy.activeSelf && fight.BattleField.activeSelf);
        Assert.True(manager.KillObj.activeSelf && manager.HealthObj.activeSelf && manager.MiniMap.activeSelf);
        // The fight hides the crosshair and leaves the collect mission's start hidden.
        Assert.False(manager.CrossObj.activeSelf || manager.LevelsData[2].LevelPosPos.activeSelf);
        Assert.Equal(2, manager.TotalKill);
        Assert.True(manager.Players[0].activeSelf);
        Assert.Equal("Follow the road", HintManager.instence.HintText.text);

        PlayerPrefs.SetInt("CLevel", 2);
        manager = Program.Mission();
        LevelManagerData collect = manager.LevelsData[2];
        // The collect mission's enemies and battle field are switched on before Start, which
        // checks that Start hides them for a mission that is not a fight.
        collect.Enemy.SetActive(true);
        collect.BattleField.SetActive(true);
        Program.Send("Start", manager);
        Assert.True(collect.LevelPosPos.activeSelf && manager.CrossObj.activeSelf && manager.Arrow.activeSelf);
        Assert.False(collect.Enemy.activeSelf || collect.BattleField.activeSelf || manager.KillObj.activeSelf);
        // TotalCollect is expected to equal CheckPointCount, which is 3.
        Assert.Equal(3, manager.TotalCollect);
    }

    [Fact]
    public void ReachingTheGoalShowsParking()
    {
        PlayerPrefs.SetInt("CLevel", 1);
        LevelManager manager = Program.Mission();
        LevelManagerData fight = manager.LevelsData[1];
        Program.Send("Start", manager);
        // One kill of two is not enough, but the second kill must show Parking and hide the battle
        // field and the enemies.
        manager.TempKill = 1;
        Program.Send("Update", manager);
        Assert.False(fight.Parking.activeSelf);
        manager.TempKill = 2;
        Program.Send("Update", manager);
        Assert.True(fight.Parking.activeSelf);
        Assert.False(fight.BattleField.activeSelf || fight.Enemy.activeSelf);

        // Cleared so that the second scene's Hints takes instence, rather than the first scene's,
        // whose text would be read otherwise.
        HintManager.instence = null;
        PlayerPrefs.SetInt("CLevel", 2);
        manager = Program.Mission();
        Program.Send("Start", manager);
        // Two of three checkpoints leave Parking hidden. Three frames at 3 of 3 must show it and
        // move the hint on to the second entry.
        manager.TempCount = 2;
        Program.Send("Update", manager);
        Assert.False(manager.LevelsData[2].Parking.activeSelf);
        manager.TempCount = 3;
        for (int frame = 0; frame < 3; frame++)
        {
            Program.Send("Update", manager);
        }
        Assert.True(manager.LevelsData[2].Parking.activeSelf);
        Assert.Equal("Beat the mission", HintManager.instence.HintText.text);
    }

    [Fact]
    public void OnlyThePlayerAdvancesHints()
    {
        // CLevel is unset here, so it reads 0 and the free drive starts on the first hint.
        Program.Send("Start", Program.Mission());
        NextHint trigger = Program.Part<NextHint>();
        Collider traffic = Program.Part<Collider>();
        Collider player = Program.Part<Collider>();
        player.gameObject.tag = "Player";

        // The untagged collider leaves the hint as it was. Only the one tagged Player moves it on.
        trigger.gameObject.SendMessage("OnTriggerEnter", traffic);
        Assert.Equal("Follow the road", HintManager.instence.HintText.text);
        trigger.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.Equal("Beat the mission", HintManager.instence.HintText.text);
    }
}
