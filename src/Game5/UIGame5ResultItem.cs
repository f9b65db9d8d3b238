using UnityEngine;
using UnityEngine.UI;

namespace Game5
{
    /// <summary>
    /// One hand kind of the pot result panel: shows the pot's key cards (each tile as its two-digit
    /// value) and the pot's win title.
    /// </summary>
    public class UIGame5ResultItem : MonoBehaviour
    {
        [SerializeField]
        Text[] mCardTexts;

        [SerializeField]
        Text mWinTypeText;

        public void SetState(int[] showKeyCard, int winNoticeType)
        {
            gameObject.SetActive(true);
            int count = showKeyCard != null ? showKeyCard.Length : 0;
            for (int i = 0; i < mCardTexts.Length; i++)
            {
                mCardTexts[i].gameObject.SetActive(i < count);
                mCardTexts[i].text = i < count ? showKeyCard[i].ToString() : string.Empty;
            }
            mWinTypeText.text = UIGame5PlayerResult.ResolveWinType(winNoticeType);
        }
    }
}
