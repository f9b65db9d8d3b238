/*
 * Shows one pot's result on a panel. ShowResultItems hides every result item, plays a sound for
 * the hand type, sets up the one item chosen by the first player's cardType, and tweens the root
 * image's height to full scale. The order of the serialized item array therefore has to follow the
 * cardType numbering.
 */
using DG.Tweening;
using PointGame;
using UnityEngine;
using UnityEngine.UI;

namespace PointGame
{
    public class UIPointResultPage : MonoBehaviour
    {
        /// <summary>
        /// Assigned in the Inspector; the position of each item in the array is what ties it to a
        /// cardType.
        /// </summary>
        [SerializeField] private UIPointResultItem[] mResultItemArray;

        [SerializeField] private Image mRootImage;

        void Start()
        {
        }

        void OnDestroy()
        {
            mResultItemArray = null;
            mRootImage = null;
        }

        void OnDisable()
        {
        }

        void OnEnable()
        {
        }

        /// <summary>
        /// 显示一局结果
        /// </summary>
        /// <param name="pot"></param>
        /// <param name="waitTime"></param>
        public void ShowResultItems(DominoProto.PotCmpRes pot, float waitTime)
        {
            var GameResult = pot.CmpPlayerList;
            var showKeyCard = pot.ShowKeyCard;

            var winType = pot.winNoticeType;
            if (GameResult[0].cardType == 0)
            {
                Debug.LogError("cardType is 0 !!!");
            }

            // Clears items left active by an earlier call before the new one is set up.
            for (int i = 0; i < mResultItemArray.Length; i++)
            {
                mResultItemArray[i].gameObject.SetActive(false);
            }

            // Only cardType 2 to 5 have a sound; any other value plays none.
            if (GameResult[0].cardType == 2)
            {
                LMMonoSingleton<SoundManager>.GetInstance().PlaySound(LMMonoSingleton<LocManager>.GetInstance().GetAudio(DominoEvent.DOMINO_BI_SERIES));
            }
            else if (GameResult[0].cardType == 3)
            {
                LMMonoSingleton<SoundManager>.GetInstance().PlaySound(LMMonoSingleton<LocManager>.GetInstance().GetAudio(DominoEvent.DOMINO_SMALL_SERIES));
            }
            else if (GameResult[0].cardType == 4)
            {
                LMMonoSingleton<SoundManager>.GetInstance().PlaySound(LMMonoSingleton<LocManager>.GetInstance().GetAudio(DominoEvent.DOMINO_TWIN_SERIES));
            }
            else if (GameResult[0].cardType == 5)
            {
                LMMonoSingleton<SoundManager>.GetInstance().PlaySound(LMMonoSingleton<LocManager>.GetInstance().GetAudio(DominoEvent.DOMINO_SIX_GOD));
            }


            // cardType N uses item N-1, so a cardType of 0 gives index -1 and is rejected here; the
            // check above only logs it.
            if (GameResult[0].cardType - 1 >= 0 && GameResult[0].cardType - 1 < mResultItemArray.Length)
            {
                mResultItemArray[GameResult[0].cardType - 1].InitItem(showKeyCard, winType);
            }
            else
            {
                Debug.LogError("类型 " + (GameResult[0].cardType - 1) + " 不存在 ！！！！");
            }


            // Tweens the panel's vertical scale to 1 over 0.25 seconds with an ease-out curve; the
            // completion callback is empty.
            mRootImage.rectTransform.DOScaleY(1, 0.25f).SetEase(Ease.OutQuad).OnComplete(() => { });
        }
    }
}
