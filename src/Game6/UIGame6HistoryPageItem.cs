/*
 * Fills one row of a history list. SetHistoryItem copies the record's card values into mCardList.
 * SetCard then shows one Image per card, using the sprite that card value indexes, and hides the
 * unused Images. SetInfo then writes the row's five text fields. The card array is the only part
 * of the record the row reads; the texts join looked-up label strings to fixed values.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Game6
{
    public class UIGame6HistoryPageItem : MonoBehaviour
    {
        [SerializeField] private Sprite[] mCardSprite;
        [SerializeField] private Image[] mCardImage;
        [SerializeField] private Text mPlayerText;
        [SerializeField] private Text mTypeText;
        [SerializeField] private Text mBetText;
        [SerializeField] private Text mScoreText;
        [SerializeField] private Text mDateText;

        /// <summary>
        /// Rebuilt by each SetHistoryItem call and dropped in OnDestroy along with the serialized
        /// arrays.
        /// </summary>
        private List<int> mCardList;

        private void Start()
        {
        }

        private void OnDestroy()
        {
            mCardSprite = null;
            mCardImage = null;
            mCardList = null;
        }

        /// <summary>
        /// Each card value must be a valid index into mCardSprite. For example, three cards with
        /// five Images shows Images 0 to 2 and hides 3 and 4, while more cards than Images leaves
        /// the extra cards unshown.
        /// </summary>
        private void SetCard(List<int> cardWon)
        {
            for (int i = 0; i < mCardImage.Length; i++)
            {
                if (i < cardWon.Count)
                {
                    mCardImage[i].gameObject.SetActive(true);
                    mCardImage[i].sprite = mCardSprite[cardWon[i]];
                }
                else
                {
                    mCardImage[i].gameObject.SetActive(false);
                }
            }
        }

        //释放缓存
        private void ClearCache()
        {
            mCardSprite = null;
            mCardImage = null;
            mCardList = null;
        }

        /// <summary>
        /// 录入历史记录
        /// </summary>
        public void SetHistoryItem(UIGame6HistoryPage.HistoryItem historyItem)
        {
            // A fresh list is made on each call, so cards from an earlier record never carry over
            // into this one.
            mCardList = new List<int>();
            if (historyItem.Card != null)
            {
                for (int i = 0; i < historyItem.Card.Length; i++)
                {
                    mCardList.Add(historyItem.Card[i]);
                }

                // Only runs when Card is non-null; otherwise the row keeps its previous cards and
                // texts, and an empty card list.
                SetCard(mCardList);
                SetInfo();
            }
        }

        private void SetInfo()
        {
            mPlayerText.text = "我dsankdjlsndjksahcxznnfosia";
            mTypeText.text = LMMonoSingleton<LocManager>.GetInstance().GetLocstring(c.KEY_GAME6_HISTORYPAGE_TIPE) +
                             LMMonoSingleton<LocManager>.GetInstance().GetLocstring(c.KEY_GAME6_HISTORY_4Kf);
            mBetText.text = LMMonoSingleton<LocManager>.GetInstance().GetLocstring(c.KEY_GAME6_HISTORYPAGE_BET) +
                            FormatNumUtil.MoneyFormatWithComma(20181123);
            mScoreText.text = LMMonoSingleton<LocManager>.GetInstance().GetLocstring(c.KEY_GAME6_HISTORYPAGE_SCORE) +
                              FormatNumUtil.MoneyFormatWithComma(2200);
            mDateText.text = LMMonoSingleton<LocManager>.GetInstance().GetLocstring(c.KEY_GAME6_HISTORYPAGE_DATE) +
                             "8102/9/28";
            // Runs after the text is set so that preferredWidth reflects the new string; the width
            // grows to fit it while the height stays as it was.
            mPlayerText.GetComponent<RectTransform>().sizeDelta =
                new Vector2(mPlayerText.preferredWidth, mPlayerText.GetComponent<RectTransform>().sizeDelta.y);
        }
    }
}
