/*
 * Builds the level-select menu. Start fills each button's LevelInfo from LevelDetailsList and
 * ImgList, locks every button, then unlocks levels up to the saved "Level" index.
 * LevelInfo.LevelFn calls SelectFn through the static instence to highlight a choice.
 * PlayBtnUpdateInfo copies the chosen level's details onto the Play panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour
{
    public static LevelSelection instence;
    public GameObject Play;
    public List<Button> LevelsBtnList = new List<Button>();
    
    public List<Sprite> ImgList = new List<Sprite>();
    public List<string> LevelDetailsList = new List<string>();

    public List<GameObject> SelectBtn;
    public List<GameObject> SelectedBtn = new List<GameObject>();
    
    

    private void Awake()
    {
        // The first instance keeps the static slot, and later ones never overwrite it.
        if (instence == null)
        {
            instence = this;
        }
    }

    private void Start()
    {
        // Restores normal time so a pause left at zero by an earlier scene does not freeze this
        // menu.
        Time.timeScale = 1;
        
        // Keeps the device screen from dimming while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        if (LevelsBtnList.Count > 0)
        {
            for (int i = 0; i < LevelsBtnList.Count; i++)
            {
                LevelsBtnList[i].interactable = false;
                // A level's ID is its button's position in LevelsBtnList, so list order decides
                // which mission "CLevel" selects.
                LevelsBtnList[i].gameObject.GetComponent<LevelInfo>().instence.LevelID = i;
                // Index 0 is titled "Free Mission" and later ones "Mission i", so index 3 becomes
                // "Mission 3".
                if (i == 0)
                {
                    LevelsBtnList[i].gameObject.GetComponent<LevelInfo>().instence.Title.text = "Free Mission";
                }
                else
                {
                    LevelsBtnList[i].gameObject.GetComponent<LevelInfo>().instence.Title.text = "Mission " + i.ToString();
                }
                // LevelDetailsList and ImgList need at least as many entries as there are buttons.
                LevelsBtnList[i].gameObject.GetComponent<LevelInfo>().instence.Discription.text = LevelDetailsList[i];
                LevelsBtnList[i].gameObject.GetComponent<LevelInfo>().instence.LevelBgImg.sprite = ImgList[i];
                LevelsBtnList[i].gameObject.GetComponent<LevelInfo>().instence.LockImg.gameObject.SetActive(true);
                // Markers are gathered in button order, so SelectBtn[i] and SelectedBtn[i] belong
                // to level i.
                SelectBtn.Add(LevelsBtnList[i].gameObject.GetComponent<LevelInfo>().instence.SelectBtn);
                SelectedBtn.Add(LevelsBtnList[i].gameObject.GetComponent<LevelInfo>().instence.SelectedBtn);
            }

            // "Level" is an inclusive highest unlocked index: a value of 2 opens buttons 0, 1 and
            // 2. A missing key opens only the Free Mission.
            for (int i = 0; i <= PlayerPrefs.GetInt("Level"); i++)
            {
                LevelsBtnList[i].interactable = true;
                LevelsBtnList[i].gameObject.GetComponent<LevelInfo>().instence.LockImg.gameObject.SetActive(false);
                SelectBtn[i].SetActive(true);
            }
        }
    }

    public void PlayBtnUpdateInfo(string Title, string Description, Image BG)
    {
        Play.GetComponent<PlayBtnInfo>().instence.Title.text = Title;
        Play.GetComponent<PlayBtnInfo>().instence.Discription.text = Description;
        // Only the sprite is copied, so the Play panel keeps its own Image component.
        Play.GetComponent<PlayBtnInfo>().instence.LevelBgImg.sprite = BG.sprite;
    }

    /// <summary>
    /// Resets every unlocked level to show Select, then flips the chosen one. With "Level" at 2 and
    /// LevelNumber 1, levels 0 and 2 show Select and level 1 shows Selected.
    /// </summary>
    public void SelectFn(int LevelNumber)
    {
        for (int i = 0; i <= PlayerPrefs.GetInt("Level"); i++)
        {
            SelectBtn[i].SetActive(true);
        }
        for (int i = 0; i <= PlayerPrefs.GetInt("Level"); i++)
        {
            SelectedBtn[i].SetActive(false);
        }
        SelectBtn[LevelNumber].SetActive(false);
        SelectedBtn[LevelNumber].SetActive(true);
    }
}
