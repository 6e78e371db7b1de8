/*
 * Tests the vehicle shop on three vehicles priced 0, 300 and 800. Ownership is kept in PlayerPrefs
 * under the vehicle's index as key, such as "1" or "2", and the coin total under "Coins". Next and
 * Pervious step through the vehicles with wraparound, showing one vehicle, its price image and a
 * set of Lock, Buy, Select and Selected buttons. Buying costs the price, and the chosen vehicle
 * decides which player vehicle a mission turns on. RotateImg and the ResolveChild showroom are
 * tested at the end.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// Clears the saved state and the shared hint manager, because each test builds its own shop
    /// and some also build a mission scene.
    /// </summary>
    public ShopTests()
    {
        PlayerPrefs.DeleteAll();
        HintManager.instence = null;
    }

    // Three vehicles priced 0, 300 and 800.
    static RCCCarChange Shop()
    {
        RCCCarChange shop = Program.Part<RCCCarChange>();
        // Everything starts hidden, so every object shown afterwards was switched on by the shop.
        shop.vehicles = new[] { Program.Hidden(), Program.Hidden(), Program.Hidden() };
        shop.PriceImage = new[] { Program.Hidden(), Program.Hidden(), Program.Hidden() };
        shop.TruckPrice = new[] { 0, 300, 800 };
        shop.Lock = Program.Hidden();
        shop.Buy = Program.Hidden();
        shop.Select = Program.Hidden();
        shop.Selected = Program.Hidden();
        shop.CoinTxt = Program.Part<Text>();
        shop.PriceText = Program.Part<Text>();
        Program.Send("Awake", shop);
        return shop;
    }

    static bool[] Shown(params GameObject[] objects)
    {
        return System.Array.ConvertAll(objects, o => o.activeSelf);
    }

    // Lock, Buy, Select and Selected.
    static bool[] Buttons(RCCCarChange shop)
    {
        return Shown(shop.Lock, shop.Buy, shop.Select, shop.Selected);
    }

    [Fact]
    public void NextAndPerviousWrapAndShowTheVehicle()
    {
        PlayerPrefs.SetInt("Coins", 1000);
        PlayerPrefs.SetInt("2", 1);
        RCCCarChange shop = Shop();

        // From vehicle 0, Pervious wraps round to vehicle 2, which "2" marks as owned, so only
        // Select shows.
        shop.Pervious();
        Assert.Equal(new[] { false, false, true }, Shown(shop.vehicles));
        Assert.Equal(new[] { false, false, true }, Shown(shop.PriceImage));
        Assert.Equal(new[] { false, false, true, false }, Buttons(shop));
        // Next wraps back to vehicle 0, which is expected to show as Selected with no Craft
        // stored.
        shop.Next();
        Assert.Equal(new[] { false, false, false, true }, Buttons(shop));
        shop.Next();
        Assert.Equal(new[] { false, true, false }, Shown(shop.vehicles));
        // Vehicle 1 is not owned, so Lock and Buy show.
        Assert.Equal(new[] { true, true, false, false }, Buttons(shop));

        Program.Send("Update", shop);
        // Update writes the coin total and the current vehicle's price as text.
        Assert.Equal("1000", shop.CoinTxt.text);
        Assert.Equal("300", shop.PriceText.text);
    }

    [Fact]
    public void BuyNeedsEnoughCoins()
    {
        PlayerPrefs.SetInt("Coins", 200);
        RCCCarChange shop = Shop();
        shop.Next();

        // With 200 coins against a price of 300, nothing changes.
        shop.BuyMethod();
        Assert.Equal(0, PlayerPrefs.GetInt("1"));
        Assert.Equal(new[] { true, true, false, false }, Buttons(shop));

        PlayerPrefs.SetInt("Coins", 500);
        // With 500 coins, buying leaves 500 - 300 = 200, marks "1" as owned and shows it as
        // Selected.
        shop.BuyMethod();
        Assert.Equal(200, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("1"));
        Assert.Equal(new[] { false, false, false, true }, Buttons(shop));
    }

    [Fact]
    public void SelectOkAndAddCoin()
    {
        PlayerPrefs.SetInt("2", 1);
        PlayerPrefs.SetInt("Ads", 1);
        RCCCarChange shop = Shop();
        GameObject panel = new GameObject("Panel");

        shop.Pervious();
        // Selecting vehicle 2 stores 2 under Craft. Ok hides the panel it is given, and AddCoin is
        // expected to clear the "Ads" flag.
        shop.SelectMethod();
        shop.Ok(panel);
        shop.AddCoin();

        Assert.Equal(2, PlayerPrefs.GetInt("Craft"));
        Assert.True(shop.Selected.activeSelf);
        Assert.False(panel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Ads"));
    }

    [Fact]
    public void ChosenVehicleStartsTheMission()
    {
        PlayerPrefs.SetInt("Coins", 500);
        RCCCarChange shop = Shop();
        shop.Next();
        shop.BuyMethod();
        LevelManager manager = Program.Mission();
        Program.Send("Start", manager);
        // Buying vehicle 1 makes the mission start with the Jeep, index 1, rather than the Truck.
        Assert.Equal(new[] { false, true }, Shown(manager.Players));

        // The second half owns vehicle 1 without buying it and picks it with SelectMethod instead.
        // The first scene's hint manager is cleared first so that the new scene's Hints takes
        // over.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("1", 1);
        shop = Shop();
        shop.Next();
        shop.SelectMethod();
        HintManager.instence = null;
        manager = Program.Mission();
        Program.Send("Start", manager);
        Assert.Equal(new[] { false, true }, Shown(manager.Players));
    }

    [Fact]
    public void RotateImgTurnsByTheFrameTime()
    {
        RotateImg image = Program.Part<RotateImg>();
        image.YSpeed = 1;
        image.Zspeed = 2;
        image.rotationSpeed = 90;
        Time.deltaTime = 0.5f;

        Program.Send("Update", image);

        // Each axis turns by its speed times rotationSpeed times the frame time: 1 × 90 × 0.5 = 45
        // on y and 2 × 90 × 0.5 = 90 on z.
        Assert.Equal(new Vector3(0, 45, 90), image.transform.eulerAngles);
    }

    [Fact]
    public void ShowroomDissolvesItsModels()
    {
        ResolveChild showroom = Program.Part<ResolveChild>();
        ModelDissolve[] models = new ModelDissolve[3];
        for (int i = 0; i < 3; i++)
        {
            models[i] = Program.Part<ModelDissolve>();
            models[i].DissolveMaterial = new Material();
            models[i].DissolveAmount = 0.5f;
            // The models become children of the showroom, which is how it finds them.
            models[i].transform.SetParent(showroom.transform);
        }
        Time.deltaTime = 0.25f;

        Program.Send("Start", showroom);
        // Start is expected to show only the first model and to reset every model's amount to 0.
        Assert.Equal(new[] { true, false, false }, Shown(System.Array.ConvertAll(models, m => m.gameObject)));
        Assert.All(models, m => Assert.Equal(0, m.DissolveAmount));

        showroom.Enable();
        Program.Send("Update", models);
        // After Enable, two frames of 0.25 each add up to 0.5 on every material.
        Program.Send("Update", models);
        Assert.All(models, m => Assert.Equal(0.5f, m.DissolveMaterial.GetFloat("_DissolveAmount")));

        showroom.Disable();
        // Disable writes 0 at once, and the Update after it changes nothing.
        Program.Send("Update", models);
        Assert.All(models, m => Assert.Equal(0, m.DissolveMaterial.GetFloat("_DissolveAmount")));
    }
}
