/*
 * Stores a loading-screen style name in the static LO_LoadingScreen.prefabName.
 */
using UnityEngine;

public class LO_SelectStyle : MonoBehaviour
{
   public void SetStyle(string prefabToLoad)
   {
      LO_LoadingScreen.prefabName = prefabToLoad;
   }
}
