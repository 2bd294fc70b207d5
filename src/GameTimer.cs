/*
 * Counts down a minutes and seconds clock shown in TimerText. When the minutes drop below zero, it
 * shows the failure panel, requests an interstitial ad and pauses the game.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameTimer : MonoBehaviour {


    #region Public variables
    public bool adBool = true;
    public GameObject MissionFailedPannel;
    public int min;
    public Text TimerText;
    public float Timer1 = 60f;
    public bool decreaseMin = true;

    #endregion
    #region Private variables

    #endregion

    void Start () {
        adBool = true;
        Time.timeScale = 1;
    }
	
	// Update is called once per frame
	void Update () {


        if (min >= 0)
        {
            Timer1 -= Time.deltaTime;

        }

        // The cast truncates, so 9.7 remaining seconds shows as "min :09".
        int seconds = (int)Timer1;
        if (seconds >= 10 && min >= 0)
        {

            TimerText.text =min + " :" + seconds;

        }


        if (seconds < 10 && min >= 0)
        {
            TimerText.text = min + " :0" + seconds;



            // When min is 0 and seconds reach 0, min becomes -1 and the check below ends the game
            // in that same frame. After that every condition is false, so the ad is requested
            // once.
            if (seconds <= 0 && min > -1)
            {
                Debug.Log("min  " + min);
                min--;
                Timer1 = 60;
            }


            if (min <= -1)
            {
                TimerText.text = "00:00";
                MissionFailedPannel.SetActive(true);
                Adsapi.Instance.HeyZapShowInterstitial();
                Time.timeScale = 0;
            }
        }

    }
}
