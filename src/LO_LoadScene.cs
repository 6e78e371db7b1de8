/*
 * Loads a scene by name through LO_LoadingScreen.LoadScene instead of SceneManager directly.
 */
using UnityEngine;

public class LO_LoadScene : MonoBehaviour
{
    public void ChangeToScene(string sceneName)
    {
        LO_LoadingScreen.LoadScene(sceneName);
    }
}
