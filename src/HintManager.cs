using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HintManager : MonoBehaviour
{
    public static HintManager instence;
    public Text HintText;
    public List<string> HintList = new List<string>();
    private int HintCounter;

    private void Awake()
    {
        if (instence == null)
        {
            instence = this;
        }
    }

    public void AddTextData()
    {
        // Shows the next hint in order; past the last one the last stays shown.
        if (HintCounter < HintList.Count)
        {
            HintText.text = HintList[HintCounter];
            HintCounter++;
        }
    }
}
