using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets up the mission picked by "CLevel" and the vehicle picked by "Craft", then shows Parking once
/// the mission goal is reached.
/// </summary>
public class LevelManager : MonoBehaviour
{
    public bool isStartFromStart;
    public static LevelManager instence;
    public GameObject ScoreObj, HealthObj, KillObj, CrossObj ,MiniMap, Arrow;
    public GameObject[] Players;
    public LevelManagerData[] LevelsData;
    public int TempKill, TempCount;
    public int TotalKill, TotalCollect;
    [HideInInspector]
    public bool isFight, isCollect,isTimer;
    private int HintCounter;

    private void Awake()
    {
        if (instence == null)
        {
            instence = this;
        }
    }

    private void Start()
    {
        if (isStartFromStart)
        {
            // Wipes every PlayerPrefs key, so "CLevel" and "Craft" below both read as 0.
            PlayerPrefs.DeleteAll();
        }
        // "CLevel" must be a valid LevelsData index; a missing key reads 0.
        LevelsData[PlayerPrefs.GetInt("CLevel")].LevelPosPos.gameObject.SetActive(true);
        if (LevelsData[PlayerPrefs.GetInt("CLevel")].isFight)
        {
            LevelsData[PlayerPrefs.GetInt("CLevel")].Enemy.SetActive(true);
            LevelsData[PlayerPrefs.GetInt("CLevel")].BattleField.SetActive(true);
            KillObj.SetActive(true);
            HealthObj.SetActive(true);
            MiniMap.SetActive(true);
            isFight = true;
            // Parking opens only when TempKill equals this exactly; a count that skips past it
            // never triggers.
            TotalKill = LevelsData[PlayerPrefs.GetInt("CLevel")].EnemyCount;
        }
        else
        {
            // Collect missions hide enemies and battlefield and count checkpoints instead.
            LevelsData[PlayerPrefs.GetInt("CLevel")].Enemy.SetActive(false);
            LevelsData[PlayerPrefs.GetInt("CLevel")].BattleField.SetActive(false);
            CrossObj.SetActive(true);
            Arrow.SetActive(true);
            isCollect = true;
            TotalCollect = LevelsData[PlayerPrefs.GetInt("CLevel")].CheckPointCount;
        }
        // "Craft" must index Players; a missing key selects the first vehicle.
        Players[PlayerPrefs.GetInt("Craft")].SetActive(true);
        HintManager.instence.AddTextData();
    }

    void Update()
    {
        if (isFight)
        {
            if (TempKill == TotalKill)
            {
                LevelsData[PlayerPrefs.GetInt("CLevel")].Parking.SetActive(true);
                LevelsData[PlayerPrefs.GetInt("CLevel")].BattleField.SetActive(false);
                LevelsData[PlayerPrefs.GetInt("CLevel")].Enemy.SetActive(false);
            }
        }
        if (isCollect)
        {
            // Shows Parking and advances the hint once, on the frame the goal is reached.
            if (TempCount == TotalCollect && !LevelsData[PlayerPrefs.GetInt("CLevel")].Parking.activeSelf)
            {
                LevelsData[PlayerPrefs.GetInt("CLevel")].Parking.SetActive(true);
                HintManager.instence.AddTextData();
            }
        }
    }
}


[System.Serializable]
public class LevelManagerData
{
    public bool isFight;
    public int EnemyCount;
    public int CheckPointCount;
    public GameObject LevelPosPos;
    public GameObject Enemy;
    public GameObject BattleField;
    public GameObject Parking;
}
