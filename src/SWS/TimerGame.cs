/*
 * Counts down a per-level time limit and, when it runs out, shows the failure panel, nearly
 * freezes the game and mutes all audio. Start picks the limit from LevelTime by the level number
 * in Main_Menu.levlnum. Every frame, Update first calls time1 to switch the TimerGame on cartime
 * on or off, then, on levels 11 to 20 only, lowers Timer and writes it as mm:ss into TimerText.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

namespace SWS
{
    public class TimerGame : MonoBehaviour
    {
        [SerializeField]
        public Text TimerText;
        public float[] LevelTime;
        public float Timer;
        public GameObject Faild_penal1;
        public GameObject cartime;
        public GameObject timertext;
        public GameObject timeimage;
        private bool once = true;
        void Start()
        {
            Time.timeScale = 1;
            // levlnum is 1-based, so level 1 reads LevelTime[0] and LevelTime needs at least
            // levlnum entries.
            Timer = LevelTime[Main_Menu.levlnum - 1];

        }
        /// <summary>
        /// Level 1 disables the TimerGame on cartime; levels 11 and 12 show timeimage and enable
        /// it; other levels leave both unchanged.
        /// </summary>
        public void time1()
        {
            if (Main_Menu.levlnum == 1)
            {
                cartime.gameObject.GetComponent<TimerGame>().enabled = false;
            }
            else if (Main_Menu.levlnum == 11 || Main_Menu.levlnum == 12 )
            {
                timeimage.SetActive(true);
                cartime.gameObject.GetComponent<TimerGame>().enabled = true;
            }
        }
        // Update is called once per frame
        void Update()
        {
            time1();
            print(Main_Menu.levlnum);
            if (Main_Menu.levlnum == 11 || Main_Menu.levlnum == 12 || Main_Menu.levlnum == 13 || Main_Menu.levlnum == 14 || Main_Menu.levlnum == 15 || Main_Menu.levlnum == 16 || Main_Menu.levlnum == 17 || Main_Menu.levlnum == 18 || Main_Menu.levlnum == 19 || Main_Menu.levlnum == 20)
            {
                Timer -= Time.deltaTime;
                // Clamping keeps the display at 00:00 instead of going negative.
                if (Timer < 0) Timer = 0;

                // Example: Timer 125.7 gives min 2 and sec 5, shown as "02:05".
                int min = Mathf.FloorToInt(Timer / 60);
                int sec = Mathf.FloorToInt(Timer - min * 60);

                TimerText.text = string.Format("{00:00}:{01:00}", min, sec);
                // once lets the failure panel fire a single time while Timer stays at zero.
                if (Timer <= 0 && once)
                {
                    Faild_penal1.SetActive(true);
                    // Scale 0.001 rather than 0 slows the game almost to a stop.
                    Time.timeScale = 0.001f;
                    AudioListener.volume = 0;
                    once = false;
                }
            }
            
        }
    }
}
