/*
 * Runs a prize wheel. A free spin, available again 12 hours after the last one, or a paid spin for
 * 10 gold picks a random slot and starts a coroutine that turns the wheel to that slot over five
 * seconds along animationCurve, then shows that slot's reward panel. itemNumber is shared between
 * the spin and _CollectButton, which pays the reward for the last slot picked. The free spin state
 * lives in PlayerPrefs as FREESPIN and the SPINTIME timestamp.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class SpinWheelManager : MonoBehaviour
{
    //Reward Panels
    public GameObject rewardPanel;
    /// <summary>
    /// ShowPanel turns these four reward panels off before turning on the one for the prize.
    /// </summary>
    public GameObject grenadePanel;
    public GameObject cashPanel;
    public GameObject goldPanel;
    public GameObject energyPanel;
    public Text timeText;

    /// <summary>
    /// Prize code for each wheel slot: codes 1 and 6 give energy, 2 and 4 gold, 3 and 7 cash, and 5
    /// and 8 a grenade.
    /// </summary>
    public List<int> prize;
    public AnimationCurve animationCurve;

    /// <summary>
    /// Blocks both spin buttons while a spin is running.
    /// </summary>
    private bool spinning;
    private int anglePerItem;
    private int itemNumber;

    void OnDisable()
    {
        // When the object is deactivated during a spin, the coroutine stops before it can clear
        // spinning, so spinning is reset here.
        rewardPanel.SetActive(false);
        spinning = false;
    }

    void Start()
    {
        // The first launch grants one free spin.
        if (PlayerPrefs.GetInt("FIRSTTIMESPIN").Equals(0))
        {
            PlayerPrefs.SetInt("FIRSTTIMESPIN", 1);
            PlayerPrefs.SetInt("FREESPIN", 1);
        }

        // Whole degrees per slot, e.g. 8 prizes give 45.
        anglePerItem = 360 / prize.Count;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("FREESPIN").Equals(0))
        {
            // SPINTIME holds the local time text that _FreeButton wrote when the last free spin
            // started.
            DateTime oldDate = Convert.ToDateTime(PlayerPrefs.GetString("SPINTIME"));

            DateTime newDate = DateTime.Now;

            TimeSpan difference = newDate.Subtract(oldDate);

            // Once 12 hours have passed, the free spin is available again.
            if (difference.TotalHours >= 12)
            {
                PlayerPrefs.SetInt("FREESPIN", 1);
            }

            // Counts down from 12 hours, e.g. 3h 20m 10s elapsed shows 08:39:49.
            timeText.text = string.Format("{00:00}:{01:00}:{02:00}", 11 - difference.Hours, 59 - difference.Minutes, 59 - difference.Seconds);
        } else
        {
            timeText.text = string.Format("{00:00}:{01:00}:{02:00}", 0, 0, 0);
        }
    }

    //Verilen paneli açar
    void ShowPanel(GameObject panelToShow)
    {
        grenadePanel.SetActive(false);
        cashPanel.SetActive(false);
        goldPanel.SetActive(false);
        energyPanel.SetActive(false);

        panelToShow.SetActive(true);
    }

    IEnumerator SpinWheel(float time, float maxAngle)
    {
        spinning = true;
        float timer = 0.0f;
        float startAngle = transform.eulerAngles.z;
        // maxAngle becomes the amount still to turn from the current angle, so the wheel stops at
        // the absolute target angle.
        maxAngle -= startAngle;

        while (timer < time)
        {
            //to calculate rotation
            float angle = maxAngle * animationCurve.Evaluate(timer / time);
            // The curve value at the elapsed share of time sets how much of the turn is done at
            // this point.
            transform.eulerAngles = new Vector3(0.0f, 0.0f, angle + startAngle);
            timer += Time.deltaTime;
            yield return 0;
        }

        // Snaps to the exact end angle, because the last frame of the loop can stop short of it.
        transform.eulerAngles = new Vector3(0.0f, 0.0f, maxAngle + startAngle);

        spinning = false;

        rewardPanel.SetActive(true);

        // Reward panel picked from the same prize codes that _CollectButton pays out on.
        if (prize[itemNumber] == 1 || prize[itemNumber] == 6)
        {
            ShowPanel(energyPanel);
        } else if (prize[itemNumber] == 2 || prize[itemNumber] == 4)
        {
            ShowPanel(goldPanel);
        } else if (prize[itemNumber] == 3 || prize[itemNumber] == 7)
        {
            ShowPanel(cashPanel);
        } else if (prize[itemNumber] == 5 || prize[itemNumber] == 8)
        {
            ShowPanel(grenadePanel);
        }
    }

    //Free Button
    public void _FreeButton()
    {
        MusicController.Instance.PlayButtonSound();
        if (PlayerPrefs.GetInt("FREESPIN").Equals(1))
        {
            if (!spinning)
            {
                itemNumber = UnityEngine.Random.Range(0, prize.Count);
                // Five full turns plus the slot's offset, e.g. slot 3 at 45 degrees per slot gives
                // 1935.
                float maxAngle = 1800 + (itemNumber * anglePerItem);
                // Stored before the spin so the 12-hour wait starts at the press.
                PlayerPrefs.SetString("SPINTIME", DateTime.Now.ToString());
                PlayerPrefs.SetInt("FREESPIN", 0);
                StartCoroutine(SpinWheel(5.0f, maxAngle));
            }
        }

    }

    //Spin Button
    public void _SpinButton()
    {
        MusicController.Instance.PlayButtonSound();
        if (PlayerPrefs.GetInt("GOLD") >= 10)
        {
            if (!spinning)
            {
                // The 10 gold is taken only when no spin is running; with less than 10 gold the
                // gold shop opens instead.
                PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") - 10);
                MainMenuManager.Instance.UpdateText();
                itemNumber = UnityEngine.Random.Range(0, prize.Count);
                float maxAngle = 1800 + (itemNumber * anglePerItem);
                StartCoroutine(SpinWheel(5.0f, maxAngle));
            }
        } else
        {
            MainMenuManager.Instance._GoldShopButton();
        }

    }

    //Collect Button
    public void _CollectButton()
    {
        MusicController.Instance.PlayButtonSound();
        // Pays 5 energy, 5 gold, 200 cash or 1 grenade for the prize at itemNumber.
        if (prize[itemNumber] == 1 || prize[itemNumber] == 6)
        {
            PlayerPrefs.SetInt("ENERGY", PlayerPrefs.GetInt("ENERGY") + 5);
        } else if (prize[itemNumber] == 2 || prize[itemNumber] == 4)
        {
            PlayerPrefs.SetInt("GOLD", PlayerPrefs.GetInt("GOLD") + 5);
        } else if (prize[itemNumber] == 3 || prize[itemNumber] == 7)
        {
            PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 200);
        } else if (prize[itemNumber] == 5 || prize[itemNumber] == 8)
        {
            PlayerPrefs.SetInt("GRENADE", PlayerPrefs.GetInt("GRENADE") + 1);
        }

        MainMenuManager.Instance.UpdateText();
        rewardPanel.SetActive(false);
    }
}
