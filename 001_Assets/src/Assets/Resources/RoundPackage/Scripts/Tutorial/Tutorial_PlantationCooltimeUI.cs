/*
 * Cool-time display for the tutorial plantation. Initialize writes the title from the string table
 * and hides the object. SetVisible(true) shows it, puts a fixed table string into RemainTime and
 * resets the countdown to MAX_TIME. CalcTime is a coroutine that writes the remaining seconds as
 * HH:MM:SS once per second.
 */
using System.Collections;
using System.Text;
using System.Linq;
using System;

using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Tutorial
{
    public class Tutorial_PlantationCooltimeUI : CKMonoBehaviour
    {

        public Button rubyButton;
        public Text titleText;
        public Text RemainTime;
        /// <summary>
        /// Remaining seconds of the countdown. It is decremented by CalcTime and reset from
        /// MAX_TIME.
        /// </summary>
        private double MaxTime;

        /// <summary>
        /// Reset value in seconds, equal to one hour.
        /// </summary>
        private double MAX_TIME = 3600;

        public void Initialize()
        {
            titleText.text = string.Format("{0} :", Single.Table.GetString(11010010));
            SetVisible(false);
        }

        public void SetVisible(bool visivle)
        {
            if (visivle)
            {
                base.gameObject.SetActive(visivle);

                RemainTime.text = Single.Table.GetString(1010148);
                MaxTime = MAX_TIME;
            }
            else
            {
                base.gameObject.SetActive(visivle);
            }
        }

        private IEnumerator CalcTime()
        {
            while (true)
            {
                // At zero the countdown wraps back to a full hour, so the loop never shows a
                // negative time.
                if (MaxTime <= 0)
                    MaxTime = MAX_TIME;

                TimeSpan time = TimeSpan.FromSeconds(MaxTime);

                StringBuilder builder = new StringBuilder();
                // Example: MaxTime 3599 gives 00:59:59 and 3600 gives 01:00:00. Hours only spans
                // 0–23, which is enough under the one-hour cap.
                builder.Append(string.Format("{0:00}:", time.Hours));
                builder.Append(string.Format("{0:00}:", time.Minutes));
                builder.Append(string.Format("{0:00}", time.Seconds));

                RemainTime.text = builder.ToString();

                MaxTime--;
                yield return new WaitForSeconds(1);
            }
        }
    }
}
