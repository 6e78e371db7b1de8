/*
 * Runs the vehicle garage. activeObjectIdx browses the vehicles array. Ownership is stored in
 * PlayerPrefs under the index as a string (1 means owned), the chosen vehicle under "Craft" (which
 * LevelManager reads), and money under "Coins". Next and Pervious wrap the index and redraw the
 * lock, buy and select controls. BuyMethod and SelectMethod save the choice.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RCCCarChange : MonoBehaviour
{
    /// <summary>
    /// vehicles, PriceImage and TruckPrice are indexed together and need the same length.
    /// </summary>
    public GameObject[] vehicles;
    public GameObject Lock,Buy,Select,Selected;
    public GameObject[] PriceImage;
    public int[] TruckPrice;
    public Text CoinTxt;
    public Text PriceText;
    GameObject activeObject;

    public int activeObjectIdx,CameraDis;
    private void Awake()
    {
        // Opens on the currently saved vehicle.
        activeObjectIdx = PlayerPrefs.GetInt("Craft");
        // Marks vehicle 0 as owned, so the first vehicle never shows as locked.
        PlayerPrefs.SetInt("0",1);
    }
    void Start()
    {
        Time.timeScale = 1;
    }

    
    void Update()
    {
        // Refreshed every frame, so a coin change shows at once.
        CoinTxt.text = PlayerPrefs.GetInt("Coins").ToString();
        PriceText.text = TruckPrice[activeObjectIdx].ToString();
        // Shows Selected when the displayed vehicle is the saved one.
        if (activeObjectIdx == PlayerPrefs.GetInt("Craft"))
        {
            Select.SetActive(false);
            Selected.SetActive(true);
        }
    }
    public void Next()
    {
        activeObjectIdx++;

        // Wraps forward: with four vehicles, index 3 goes to 0.
        if (activeObjectIdx >= vehicles.Length)
        {
            activeObjectIdx = 0;
        }

        // Hides everything first, so only the current vehicle and price stay visible.
        foreach (GameObject g in PriceImage)
        {
            g.SetActive(false);
        }

        foreach (GameObject g in vehicles)
        {
            g.SetActive(false);
        }
        
        // A missing ownership key reads as 0, meaning locked, so the price, Buy and Lock are
        // shown.
        if (PlayerPrefs.GetInt(activeObjectIdx.ToString()) == 0)
        {
            PriceImage[activeObjectIdx].SetActive(true);
            vehicles[activeObjectIdx].SetActive(true);
            Select.SetActive(false);
            Selected.SetActive(false);
            Buy.SetActive(true);
            Lock.SetActive(true);
        }
        else
        {
            PriceImage[activeObjectIdx].SetActive(true);
            vehicles[activeObjectIdx].SetActive(true);
            Select.SetActive(true);
            Buy.SetActive(false);
            Lock.SetActive(false);
            // An owned vehicle shows Selected if it is the saved one, and Select otherwise.
            if (activeObjectIdx == PlayerPrefs.GetInt("Craft"))
            {
                Select.SetActive(false);
                Selected.SetActive(true);
            }
            else
            {
                Select.SetActive(true);
                Selected.SetActive(false);
            }
        }
    }

    public void Pervious()
    {
        activeObjectIdx--;

        // Wraps backward: with four vehicles, index 0 goes to 3.
        if (activeObjectIdx < 0)
        {
            activeObjectIdx = vehicles.Length-1;
        }
        foreach (GameObject g in PriceImage)
        {
            g.SetActive(false);
        }
        foreach (GameObject g in vehicles)
        {
            g.SetActive(false);
        }
        if (PlayerPrefs.GetInt(activeObjectIdx.ToString()) == 0)
        {
            PriceImage[activeObjectIdx].SetActive(true);
            vehicles[activeObjectIdx].SetActive(true);
            Select.SetActive(false);
            Selected.SetActive(false);
            Buy.SetActive(true);
            Lock.SetActive(true);
        }
        else
        {
            PriceImage[activeObjectIdx].SetActive(true);
            vehicles[activeObjectIdx].SetActive(true);
            Select.SetActive(true);
            Buy.SetActive(false);
            Lock.SetActive(false);
            if (activeObjectIdx == PlayerPrefs.GetInt("Craft"))
            {
                Select.SetActive(false);
                Selected.SetActive(true);
            }
            else
            {
                Select.SetActive(true);
                Selected.SetActive(false);
            }
        }
    }
    public void BuyMethod()
    {
        // Leaves everything unchanged when coins fall short. Equal coins are enough, leaving a
        // balance of 0.
        if(PlayerPrefs.GetInt("Coins") < TruckPrice[activeObjectIdx])
        {
            return;
        }
        // Example: 500 coins and a price of 300 leave 200, mark this vehicle owned and make it the
        // saved choice.
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins")-TruckPrice[activeObjectIdx]);
        PlayerPrefs.SetInt(activeObjectIdx.ToString(), 1);
        PlayerPrefs.SetInt("Craft", activeObjectIdx);
        Select.SetActive(false);
        Selected.SetActive(true);
        Buy.SetActive(false);
        Lock.SetActive(false);
    }

    public void Ok(GameObject Penal)
    {
        // Hides whatever panel the button passes in.
        Penal.SetActive(false);
    }
    public void AddCoin()
    {
        // Only resets the "Ads" key, and the coin count is not changed here.
        PlayerPrefs.SetInt("Ads", 0);
    }
    public void SelectMethod()
    {
        // Depends on Select appearing only for owned vehicles, as Next and Pervious arrange.
        PlayerPrefs.SetInt("Craft", activeObjectIdx);
        Select.SetActive(false);
        Selected.SetActive(true);
    }
}
