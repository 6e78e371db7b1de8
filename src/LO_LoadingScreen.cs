using UnityEngine;
using UnityEngine.SceneManagement;

public class LO_LoadingScreen : MonoBehaviour
{
    // Name of the loading screen prefab under Resources; LO_SelectStyle sets it.
    public static string prefabName = "Standard";

    public static void LoadScene(string sceneName)
    {
        // The screen stays over the load until LO_PressAnyKey destroys it.
        Object loadingScreen = Instantiate(Resources.Load(prefabName));
        DontDestroyOnLoad(loadingScreen);
        SceneManager.LoadSceneAsync(sceneName);
    }
}
