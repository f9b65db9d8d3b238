/*
 * Shows one pot's comparison result. It hides every result item, plays a series sound chosen by
 * the first player's cardType, hands the key cards and notice type to the item for that type, and
 * eases the root image to full height. Only the first entry of CmpPlayerList is read, so the list
 * must not be empty.
 */
using DominoProto;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Game5
{
    public class UIGame5ResultPage : MonoBehaviour
    {

        [SerializeField]
        UIGame5ResultItem[] mResultItemArray;


        [SerializeField]
        Image mRootImage;

        /// <summary>
        /// 收到游戏结果
        /// </summary>
        public void ShowPotResult(PotCmpRes state, float jetton)
        {
            CmpPlayer[] states = state.CmpPlayerList;
            int[] showKey = state.ShowKeyCard;
            int winNoticeType = state.winNoticeType;
            if (states[0].cardType == 0)
            {
                Debug.LogError("cardType is 0 !!!");
            }
            // Every item is hidden first, so that afterwards only the one picked by cardType is
            // touched by SetState.
            for (int i = 0; i < mResultItemArray.Length; i++)
            {
                mResultItemArray[i].gameObject.SetActive(false);
            }
            //只有比牌牌局特效
            if (states[0].cardType == 2)
            {
                // Types 2 to 5 each have their own sound; type 1 and any other value play none.
                SoundManager.GetInstance().PlayAsync(LocManager.GetInstance().GetText(DominoEvent.DOMINO_BI_SERIES));
            } else if (states[0].cardType == 3) {
                SoundManager.GetInstance().PlayAsync(LocManager.GetInstance().GetText(DominoEvent.DOMINO_SMALL_SERIES));
            } else if (states[0].cardType == 4) {
                SoundManager.GetInstance().PlayAsync(LocManager.GetInstance().GetText(DominoEvent.DOMINO_TWIN_SERIES));
            }else if(states[0].cardType==5){
                SoundManager.GetInstance().PlayAsync(LocManager.GetInstance().GetText(DominoEvent.DOMINO_SIX_GOD));
            }
            // cardType n selects item n - 1, so type 1 is the first item; a type of 0 or below
            // gives a negative index, which this check rejects.
            if (states[0].cardType - 1 >= 0 && states[0].cardType - 1 < mResultItemArray.Length)
            {
                mResultItemArray[states[0].cardType - 1].SetState(showKey, winNoticeType);
            }
            else
            {
                Debug.LogError("类型 " + (states[0].cardType - 1) + " 不存在 ！！！！");
            }
            // The vertical scale eases to 1 over a quarter second, and its completion callback
            // does nothing.
            Tweener tw = mRootImage.rectTransform.DOScaleY(1, 0.25f).SetEase(Ease.OutQuad);
            tw.OnComplete(delegate
            {
            });
        }

        void Start()
        {

        }

        void OnEnable()
        {

        }

        void OnDisable()
        {

        }

        void OnDestroy()
        {
            mResultItemArray = null;
            mRootImage = null;
        }

    }
}
