/*
 * Shows a localized string from LocManager in the Text component on the same GameObject. The
 * lookup key is locID cast to KRLanguageType when locID is positive, and locType otherwise. Each
 * setter stores the key and redraws at once, and OnEnable redraws too. Before display, "<br>"
 * becomes a newline and "{CM}" becomes a comma. An empty result clears the Text, and a missing
 * Text component logs the object's name.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game19
{
    public class UGUIGame19LocText : MonoBehaviour
    {
        /// <summary>
        /// A positive locID wins over locType as the lookup key.
        /// </summary>
        public int locID;
        public KRLanguageType locType;

        /// <summary>
        /// A value of 0 or less makes the lookup fall back to locType.
        /// </summary>
        public void SetLocID(int _intLocID)
        {
            locID = _intLocID;
            RefreshShow();
        }

        public void SetType(KRLanguageType _locType)
        {
            // The enum value goes to locType too, so a zero or negative value is shown from locType.
            locType = _locType;
            locID = (int)_locType;
            RefreshShow();
        }

        public void SetLocIndex(int _locIndex)
        {
            locID = _locIndex;
            RefreshShow();
        }

        public void RefreshShow()
        {
            string text = string.Empty;
            // For example, locID 5 looks up (KRLanguageType)5, while locID 0 looks up locType.
            if (locID > 0)
            {
                text = LMMonoSingleton<LocManager>.GetInstance().GetLoc((KRLanguageType)locID);
            }
            else
            {
                text = LMMonoSingleton<LocManager>.GetInstance().GetLoc(locType);
            }

            if (text != null && text.Length > 0)
            {
                // For example, "A<br>B{CM}C" is shown as "A", a newline, then "B,C".
                text = text.Replace("<br>", "\n");
                text = text.Replace("{CM}", ",");

                if (GetComponent<Text>() != null)
                {
                    GetComponent<Text>().text = text;
                }
                else
                {
                    Debug.Log("-------------loc error---------" + gameObject.name);
                }
            }
            else if (GetComponent<Text>() != null)
            {
                GetComponent<Text>().text = string.Empty;
            }
        }

        /// <summary>
        /// The string is fetched again each time the object becomes active.
        /// </summary>
        void OnEnable()
        {
            RefreshShow();
        }

        /// <summary>
        /// Runs the same lookup, marker replacement and assignment steps as RefreshShow.
        /// </summary>
        public void SetText()
        {
            string text = string.Empty;
            if (locID > 0)
            {
                text = LMMonoSingleton<LocManager>.GetInstance().GetLoc((KRLanguageType)locID);
            }
            else
            {
                text = LMMonoSingleton<LocManager>.GetInstance().GetLoc(locType);
            }

            if (text != null && text.Length > 0)
            {
                text = text.Replace("<br>", "\n");
                text = text.Replace("{CM}", ",");

                if (GetComponent<Text>() != null)
                {
                    GetComponent<Text>().text = text;
                }
                else
                {
                    Debug.Log("-------------loc error---------" + gameObject.name);
                }
            }
            else if (GetComponent<Text>() != null)
            {
                GetComponent<Text>().text = string.Empty;
            }
        }
        void Start()
        {
        }

        public void SetLocType(KRLanguageType _locType)
        {
            // As with SetType, the value lands in locType and locID.
            locType = _locType;
            locID = (int)_locType;
            RefreshShow();
        }
    }
}
