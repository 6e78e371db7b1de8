/*
 * UI handlers that open configured links, apply and save the sound slider's volume, and set
 * graphics quality from the quality slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public Slider SoundSlider;
    public Slider QualitySlider;
    public string MoreGameLink;
    public string RateUsLink;
    public string PrivacyPolicyLink;

    public void MoreGame()
    {
        Application.OpenURL(MoreGameLink);
    }

    public void RateUs()
    {
        Application.OpenURL(RateUsLink);
    }

    public void PrivacyPolicy()
    {
        Application.OpenURL(PrivacyPolicyLink);
    }

    public void Sound()
    {
        AudioListener.volume = SoundSlider.value;
        PlayerPrefs.SetFloat("Sound", SoundSlider.value);
    }

    public void Quality()
    {
        // Truncates the slider value to a quality index; true also applies expensive changes such
        // as anti-aliasing.
        QualitySettings.SetQualityLevel((int)QualitySlider.value, true);
    }
}
