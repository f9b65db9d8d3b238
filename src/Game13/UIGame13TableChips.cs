using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace Game13
{
    /// <summary>
    /// Drives one chips item: it wires the item's click callback to betting, picks chip sprites
    /// from bet totals, and animates the table pieces between horizontal and vertical layouts.
    /// </summary>
    public class UIGame13TableChips : MonoBehaviour
    {
        [SerializeField]
        private UIGame13TableChipsItem mTableChipsItem;

        [SerializeField]
        private RectTransform mTableImgH;
        [SerializeField]
        private RectTransform mTableImgV;
        [SerializeField]
        private RectTransform mTableTextH;
        [SerializeField]
        private RectTransform mTableTextV;

        /// <summary>
        /// Order matters to GetChipSprite: index 0 is used for a zero bet, the last entry for
        /// totals below the smallest chip, and the middle entries follow the chip list brackets.
        /// </summary>
        [SerializeField]
        private Sprite[] mChipsSprite;
        [SerializeField]
        private Sprite mErrorBetSprite;

        private UIGame13TableChipsItem CurTableChipsItem = null;

        /// <summary>
        /// Must run before any other public method, since they all dereference CurTableChipsItem,
        /// which is only assigned here.
        /// </summary>
        public void Init()
        {
            CurTableChipsItem = mTableChipsItem;
            if (CurTableChipsItem != null)
            {
                CurTableChipsItem.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);
                CurTableChipsItem.gameObject.SetActive(true);

                // The item is initialised before the callback is attached, so click handling is
                // wired to an item that is already set up.
                CurTableChipsItem.Init();

                //1:父类自己指向回调函数
                CurTableChipsItem.onTableClickEvent = OnTableClick;
                CurTableChipsItem.ResetLightsAndOverlays();
            }
        }

        /// <summary>
        /// The current sprite of chipsImage is looked up first, but the result depends only on the
        /// bet amounts and the root's chip list and GetIos_iap_bet value.
        /// </summary>
        public Sprite GetChipSprite(long betAdd, long betSend, Image chipsImage, bool isErrorBetAdd = false)
        {
            if (isErrorBetAdd)
            {
                return mErrorBetSprite;
            }

            int spriteIndex = 0;
            for (int i = 0; i < mChipsSprite.Length; i++)
            {
                if (chipsImage.sprite == mChipsSprite[i])
                {
                    spriteIndex = i;
                    break;
                }
            }

            int index = -1;

            if (UIGame13Root.GetInstance().GetChipsList() == null)
            {
                return mChipsSprite[0];
            }

            // A value of -1 counts as no bet, so betAdd -1 with betSend 30 gives a total of 30.
            betAdd = (betAdd == -1 ? 0 : betAdd);
            betSend = (betSend == -1 ? 0 : betSend);

            long tempAllBet = betAdd+ betSend;
            if (tempAllBet == 0)
            {
                return mChipsSprite[0];
            }

            // A total below the first entry of the chip list maps to the last sprite, the same
            // sprite used when isAllBetMaxLessTotalBet stays true.
            if (tempAllBet < UIGame13Root.GetInstance().GetChipsList()[0])
            {
                return mChipsSprite[mChipsSprite.Length - 1];
            }

            bool isAllBetMaxLessTotalBet = true;
            if (UIGame13Root.GetInstance().GetChipsList() != null)
            {
                // The loop stops before index Length-2, so the pair of the last two entries is
                // never tested. With chips {10, 50, 100, 500}, a total of 60 matches i = 1. A
                // total of 120 matches nothing, so index falls back to 2, and 500 also gives 2.
                for (int i = 0; i < UIGame13Root.GetInstance().GetChipsList().Length - 2; i++)
                {
                    if (UIGame13Root.GetInstance().GetChipsList()[i] <= tempAllBet
                        && tempAllBet < UIGame13Root.GetInstance().GetChipsList()[i + 1])
                    {
                        index = i;
                    }

                    // The flag is cleared only if GetIos_iap_bet equals one of the first Length-1
                    // chip values, which are checked here and at Length-2 below. Otherwise the
                    // last sprite is returned whatever the bracket.
                    if (UIGame13Root.GetInstance().GetIos_iap_bet() == UIGame13Root.GetInstance().GetChipsList()[i])
                    {
                        isAllBetMaxLessTotalBet = false;
                    }
                }

                index = (index == -1) ? (UIGame13Root.GetInstance().GetChipsList().Length - 2) : index;

                if (UIGame13Root.GetInstance().GetIos_iap_bet() == UIGame13Root.GetInstance().GetChipsList()[UIGame13Root.GetInstance().GetChipsList().Length - 2])
                {
                    isAllBetMaxLessTotalBet = false;
                }
            }

            if (isAllBetMaxLessTotalBet)
            {
                return mChipsSprite[mChipsSprite.Length - 1];
            }

            return mChipsSprite[index];
        }

        public void UpdateChipInfo(int index, long betAdd, long betSend, long betTotal, bool isErrorBetAdd = false)
        {
            CurTableChipsItem.SetBetAmounts(index, betAdd, betSend, betTotal, isErrorBetAdd);
        }

        public void HideCurrentItem()
        {
            CurTableChipsItem.ResetBetButtons();
        }

        /// <summary>
        /// Each array holds the move, rotate and scale tweens in slots 0, 1 and 2, filled by
        /// TurnHV, so ResetTableTweener can stop them.
        /// </summary>
        private Tweener[] TableTweenersH = new Tweener[3];
        private Tweener[] TableTweenersV = new Tweener[3];
        private Tweener[] TableChipsTweenersH = new Tweener[3];
        private Tweener[] TableChipsTweenersV = new Tweener[3];

        /// <summary>
        /// Resets the table tweener.
        /// </summary>
        private void ResetTableTweener()
        {
            TableTweenersH[0].Kill();
            TableTweenersH[1].Kill();
            TableTweenersH[2].Kill();

            TableTweenersV[0].Kill();
            TableTweenersV[1].Kill();
            TableTweenersV[2].Kill();

            TableChipsTweenersH[0].Kill();
            TableChipsTweenersH[1].Kill();
            TableChipsTweenersH[2].Kill();

            TableChipsTweenersV[0].Kill();
            TableChipsTweenersV[1].Kill();
            TableChipsTweenersV[2].Kill();
        }

        public void ApplyTableLayout(bool isHorizontal, bool animation)
        {
            ResetTableTweener();

            // The horizontal layout uses the presets in NumberFormatting, while the vertical
            // layout puts everything back at the origin with no rotation and unit scale. The V
            // pieces never rotate in either case.
            Vector2 positionH = isHorizontal ? NumberFormatting.tableHPosition : Vector2.zero;
            Vector2 positionV = isHorizontal ? NumberFormatting.tableVPosition : Vector2.zero;
            // This Vector2 is widened to a Vector3 with z = 0 when passed to TurnHV.
            Vector2 rotationH = isHorizontal ? NumberFormatting.tableHRotation : Vector2.zero;
            Vector3 scaleH = isHorizontal ? NumberFormatting.tableHScale : Vector3.one;
            Vector3 scaleV = isHorizontal ? NumberFormatting.tableVScale : Vector3.one;

            TurnHV(mTableImgH, positionH, rotationH, scaleH, TableTweenersH, animation);
            TurnHV(mTableTextH, positionH, rotationH, scaleH, TableTweenersH, animation);
            TurnHV(CurTableChipsItem.GetRowZeroBlueTarget(), positionH, rotationH, scaleH, TableChipsTweenersH, animation);

            TurnHV(mTableImgV, positionV, Vector3.zero, scaleV, TableTweenersV, animation);
            TurnHV(mTableTextV, positionV, Vector3.zero, scaleV, TableTweenersV, animation);
            TurnHV(CurTableChipsItem.GetRowOneTargetAlt(), positionV, Vector3.zero, scaleV, TableChipsTweenersV, animation);

            // Button pressed state follows the chosen orientation, and it changes at once even
            // when the move is animated.
            CurTableChipsItem.SetButtonsPressed(isHorizontal);
        }

        /// <summary>
        /// Switch Tween turn H or turn V
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="position"></param>
        /// <param name="rotation"></param>
        /// <param name="scale"></param>
        /// <param name="tweeners"></param>
        /// <param name="animation"></param>
        private void TurnHV(RectTransform rect, Vector2 position, Vector3 rotation, Vector3 scale, Tweener[] tweeners, bool animation)
        {
            // The animated path writes into the caller's tweener slots, so two calls that share
            // one array leave only the later call's tweens stored.
            if (animation)
            {
                tweeners[0] = rect.DOLocalMove(position, NumberFormatting.tableSwitchTime);
                tweeners[1] = rect.DOLocalRotate(rotation, NumberFormatting.tableSwitchTime);
                tweeners[2] = rect.DOScale(scale, NumberFormatting.tableSwitchTime);

            }
            else
            {
                // Without animation the values are applied at once, and the Euler angles are taken
                // from the same rotation vector the tween would use.
                rect.localPosition = position;
                rect.localRotation = Quaternion.Euler(rotation.x, rotation.y, rotation.z);
                rect.localScale = scale;
            }
        }

        private void OnTableClick(int num)
        {
            // A negative index from the item is logged and dropped, so TryBet only ever receives
            // indices of zero or more.
            if (num < 0)
            {
                Debug.LogError(string.Format("bet index error : {0}", num));
                return;
            }
            UIGame13Root.GetInstance().TryBet(num);
        }

        /// <summary>
        /// Showing and hiding only toggle whether the item accepts clicks, and do not change its
        /// visibility.
        /// </summary>
        public void ShowChipsPanel()
        {
            CurTableChipsItem.SetCanClick(true);
        }

        public void HideChipsPanel()
        {
            CurTableChipsItem.SetCanClick(false);
        }

        public void SelectChipBet(int index)
        {
            CurTableChipsItem.SetLightAt(index, true);
        }

        /// <summary>
        /// This starts no tween itself; the call only resets all of the item's lights.
        /// </summary>
        public void StartChipsTween()
        {
            CurTableChipsItem.ResetAllLights();
        }

        /// <summary>
        /// Only the horizontal lights are reset here, so other lights set by SelectChipBet stay as
        /// they are.
        /// </summary>
        public void StopChipsTween()
        {
            CurTableChipsItem.ResetHorizontalLights();
        }
    }
}
