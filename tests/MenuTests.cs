using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void LinksOpenTheirOwnUrls()
    {
        MainMenu menu = Program.Part<MainMenu>();
        menu.MoreGameLink = "more";
        menu.RateUsLink = "rate";
        menu.PrivacyPolicyLink = "privacy";

        string output = Make.Output(() =>
        {
            menu.MoreGame();
            menu.RateUs();
            menu.PrivacyPolicy();
            Program.Part<LO_LaunchURL>().urlLinkOrWeb("web");
        });

        Assert.Equal("Application.OpenURL more\nApplication.OpenURL rate\nApplication.OpenURL privacy\nApplication.OpenURL web", output);
    }

    [Fact]
    public void SoundSetsAndSavesTheVolume()
    {
        MainMenu menu = Program.Part<MainMenu>();
        menu.SoundSlider = Program.Part<Slider>();
        menu.SoundSlider.value = 0.4f;

        menu.Sound();

        Assert.Equal(0.4f, AudioListener.volume);
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("Sound"));
    }

    [Fact]
    public void QualityTakesWholeSteps()
    {
        MainMenu menu = Program.Part<MainMenu>();
        menu.QualitySlider = Program.Part<Slider>();
        menu.QualitySlider.value = 2.7f;

        menu.Quality();

        // A value of 2.7 gives level 2, so the test expects the fraction dropped rather than
        // rounded up to 3.
        Assert.Equal(2, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void PressAnyKeyWaitsForAKey()
    {
        LO_PressAnyKey key = Program.Part<LO_PressAnyKey>();
        key.gameObject.AddComponent<Animator>();
        key.scriptObject = new GameObject("Waiting Screen");
        Program.Send("Start", key);
        Input.anyKeyDown = false;
        // With no key down, Update prints nothing and leaves the waiting screen in the scene.
        Assert.Equal("", Make.Output(() => Program.Send("Update", key)));
        Assert.NotNull(GameObject.Find("Waiting Screen"));

        Input.anyKeyDown = true;
        // A single key press plays the fade-out and removes the waiting screen. anyKeyDown is
        // cleared again so that later tests see no key.
        Assert.Equal("Animator.Play PAK Fade-out", Make.Output(() => Program.Send("Update", key)));
        Input.anyKeyDown = false;
        Assert.Null(GameObject.Find("Waiting Screen"));
    }

    [Fact]
    public void RadialSliderFillsFromItsSlider()
    {
        LO_RadialSlider radial = Program.Part<LO_RadialSlider>();
        radial.sliderImage = Program.Part<Image>();
        radial.baseSlider = Program.Part<Slider>();
        radial.baseSlider.value = 0.25f;

        Program.Send("Update", radial);

        Assert.Equal(0.25f, radial.sliderImage.fillAmount);
    }

    [Fact]
    public void ChangeToSceneShowsTheLoadingScreen()
    {
        Program.Part<LO_LoadScene>().ChangeToScene("Garage");

        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
        // The clone is named after prefabName, so this still passes if an earlier test left
        // prefabName set to another style.
        Assert.NotNull(GameObject.Find(LO_LoadingScreen.prefabName + "(Clone)"));
    }

    [Fact]
    public void ChosenStyleStaysForLaterLoads()
    {
        Program.Part<LO_SelectStyle>().SetStyle("Dark");
        Program.Part<LO_LoadScene>().ChangeToScene("Garage");
        // The first Dark clone is kept through loads, so it is destroyed here. Otherwise the last
        // Find could not show that the City load made a new clone in the same style.
        GameObject.Destroy(GameObject.Find("Dark(Clone)"));

        Program.Part<LO_LoadScene>().ChangeToScene("City");

        Assert.NotNull(GameObject.Find("Dark(Clone)"));
    }
}
