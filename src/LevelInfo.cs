/*
 * Ties one level-select button to its UI pieces and saves the chosen level for the mission scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelInfo : MonoBehaviour
{
    public LevelData instence;

    public void LevelFn()
    {
        // LevelManager reads "CLevel" to choose which mission to set up.
        PlayerPrefs.SetInt("CLevel", instence.LevelID);
        // Then swaps this level's Select marker for its Selected marker.
        LevelSelection.instence.SelectFn(instence.LevelID);
    }
}

[System.Serializable]
public class LevelData
{
    public int LevelID;
    public Image LevelBgImg;
    public Image LockImg;
    public Text Title;
    public Text Discription;
    public GameObject SelectBtn;
    public GameObject SelectedBtn;
}
