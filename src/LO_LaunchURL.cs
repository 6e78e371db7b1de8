/*
 * Opens the given string with the platform's default URL handler, such as a browser.
 */
using UnityEngine;

public class LO_LaunchURL : MonoBehaviour
{
    public void urlLinkOrWeb(string URL)
    {
        Application.OpenURL(URL);
    }
}
