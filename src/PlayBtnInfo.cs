/*
 * Holds the Play panel fields that LevelSelection fills in, and starts the mission when pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class PlayBtnInfo : MonoBehaviour
{
    public LevelDataShow instence;

    public void LevelFn()
    {
        // Loads by build index, so the mission scene must stay at position 2 in the build order.
        SceneManager.LoadScene(2);
    }
}


[System.Serializable]
public class LevelDataShow
{
    public Image LevelBgImg;
    public Text Title;
    public Text Discription;
}
