/*
 * Drives the Game7 betting table. Init picks one of three chip layouts (24, 36 or 50) by table
 * type, hides the other two and routes that layout's number and extern clicks to UIGame7Root.
 * TableTo3D then moves, rotates and scales the horizontal and vertical table images and the chosen
 * layout's matching rects, either with DOTween or instantly, and toggles frames, shadow and mask
 * when done. The remaining public methods forward bet, highlight and clearing calls to the chosen
 * layout, so Init must run before any of them. GetChipsImg maps a bet total onto a chip sprite
 * using the root's blind list.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace Game7
{
    public class UIGame7TableChips : MonoBehaviour
    {
        #region Inspector Settings

        [SerializeField] private GameObject mTableMaskGo;
        [SerializeField] private GameObject mTableFrameGoH;
        [SerializeField] private GameObject mTableFrameGoV;
        [SerializeField] private GameObject mTableShaodwGo;
        [SerializeField]
        private UIGame7TableChipsItem mTableChipsItem24;
        [SerializeField]
        private UIGame7TableChipsItem mTableChipsItem36;
        [SerializeField]
        private UIGame7TableChipsItem mTableChipsItem50;
        [SerializeField]
        private RectTransform mTableImgH;
        [SerializeField]
        private RectTransform mTableImgV;
        [SerializeField]
        private GameObject mHighLightGo;
        [SerializeField]
        private Sprite[] mChipsSprite;
        [SerializeField]
        private Sprite mErrorBetSprite;
        [SerializeField]
        private Sprite mBlueBkgSprite;
        [SerializeField]
        private Sprite mBorderFullSprite;
        [SerializeField]
        private Sprite mBorderTornHSprite;
        [SerializeField]
        private Sprite mBorderTornVSprite;
        #endregion

        #region Varialbes
        /// <summary>
        /// Layout chosen by Init; every method that forwards to it will throw until Init has run.
        /// </summary>
        private UIGame7TableChipsItem CurTableChipsItem;
        #endregion

        #region Unity Callback

        /// <summary>
        /// Drops references to serialized objects, sprites and tween arrays when the component is
        /// destroyed.
        /// </summary>
        void OnDestroy()
        {
        mTableChipsItem24 = null;
        mTableChipsItem36 = null;
        mTableChipsItem50 = null;
        mTableImgH = null;
        mTableImgV = null;
        mChipsSprite = null;
        mErrorBetSprite = null;
        CurTableChipsItem = null;
        TableTweenersH = null; 
        TableTweenersV = null;    
        TableChipsTweenersH = null;
        TableChipsTweenersV = null;  
        mHighLightGo = null; 
        mTableMaskGo = null;
        mTableFrameGoH = null; 
        mTableFrameGoV = null;
        mTableShaodwGo = null;
    }

        public void ShowTableMask()
        {
            mTableMaskGo.SetActive(true);
        }

        /// <summary>
        /// 开始倒计时后关闭的罩子
        /// </summary>
        public void HideTableMask()
        {
            mTableMaskGo.SetActive(false);
        }

        void Start()
        {

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// 桌面转3D变换动画
        /// </summary>
        /// <param name="isTo3d">true转3d false转2d</param>
        /// <param name="isTween">是否播放动画</param>
        public void TableTo3D(bool isTo3d, bool isTween)
        {
            //停止之前的动画
            StopTween();

            // When leaving 3D, all targets return to zero position, zero rotation and unit scale.
            Vector2 tableHPos = isTo3d ? UIGame7Config.Table3DPositionH : Vector2.zero;
            Vector2 tableVPos = isTo3d ? UIGame7Config.Table3DPositionV : Vector2.zero;
            Vector2 table3DRot = isTo3d ? UIGame7Config.Table3DRotationH : Vector2.zero;
            Vector3 table3DScaleH = isTo3d ? UIGame7Config.Table3DScaleH : Vector3.one;
            Vector3 table3DScaleV = isTo3d ? UIGame7Config.Table3DScaleV : Vector3.one;
            // The horizontal table and its chips share the same targets, and so do the vertical
            // pair. Only the horizontal pair gets the configured rotation; the 2D rotation value
            // is widened to a Vector3 with z = 0.
            TableTo3DTween(mTableImgH,  tableHPos, table3DRot, table3DScaleH, TableTweenersH, isTween);
            TableTo3DTween(CurTableChipsItem.GetHorizontalRect(), tableHPos, table3DRot, table3DScaleH, TableChipsTweenersH, isTween);
            TableTo3DTween(mTableImgV, tableVPos, Vector3.zero, table3DScaleV, TableTweenersV, isTween);
            TableTo3DTween(CurTableChipsItem.GetVerticalRect(), tableVPos, Vector3.zero, table3DScaleV, TableChipsTweenersV, isTween);
            // With tweening, the frame, shadow and mask switch waits until the vertical chips'
            // scale tween finishes. That tween is the last one created, and all of them run for
            // the same TweenTime.
            if (isTween)
            {
                //最后一个动画执行完
                TableChipsTweenersV[2].OnComplete(() =>
                {
                    mTableFrameGoH.gameObject.SetActive(isTo3d);
                    mTableFrameGoV.gameObject.SetActive(isTo3d);
                    mTableShaodwGo.gameObject.SetActive(isTo3d);
                    mTableMaskGo.gameObject.SetActive(!isTo3d);
                });
            }
            else
            {
                mTableFrameGoH.gameObject.SetActive(isTo3d);
                mTableFrameGoV.gameObject.SetActive(isTo3d);
                mTableShaodwGo.gameObject.SetActive(isTo3d);
                mTableMaskGo.gameObject.SetActive(!isTo3d);
            }
            // The layout's own 3D adjustment is applied right away, in both cases, before any
            // tween ends.
            CurTableChipsItem.Set3DSpecialTransform(isTo3d);
        }


        /// <summary>
        /// Each array holds one tween per transform channel: slot 0 is move, 1 is rotate, 2 is
        /// scale. The arrays are refilled on every TableTo3D call.
        /// </summary>
        private Tweener[] TableTweenersH = new Tweener[3];
        private Tweener[] TableTweenersV = new Tweener[3];
        private Tweener[] TableChipsTweenersH = new Tweener[3];
        private Tweener[] TableChipsTweenersV = new Tweener[3];
        /// <summary>
        /// 桌面变换
        /// </summary>
        /// <param name="tans"> 变换物体</param>
        /// <param name="localPostion"> 目标位置</param>
        /// <param name="localRotation">目标角度</param>
        /// <param name="localScale">目标缩放</param>
        /// <param name="isUseTween">是否使用动画变换</param>
        private void TableTo3DTween(RectTransform tans, Vector2 localPostion, Vector3 localRotation, Vector3 localScale, Tweener[] tweeners, bool isUseTween)
        {
            // The tween path stores the tweens in the caller's array so StopTween can kill them
            // and TableTo3D can hook the completion of slot 2.
            if (isUseTween)
            {
                tweeners[0] = tans.DOLocalMove(localPostion, UIGame7Config.TweenTime);
                tweeners[1] = tans.DOLocalRotate(localRotation, UIGame7Config.TweenTime);
                tweeners[2] = tans.DOScale(localScale, UIGame7Config.TweenTime);
            }
            else
            {
                // The instant path applies the same targets directly, converting the Euler angles
                // to a quaternion.
                tans.localPosition = localPostion;
                tans.localRotation = Quaternion.Euler(localRotation.x, localRotation.y, localRotation.z);
                tans.localScale = localScale;
            }
        }
        /// <summary>
        /// 请求下注
        /// </summary>
        /// <param name="nID">下注区域</param>
        private void HandleNumberBetClick(int nID)
        {
            // Negative area ids are logged and dropped. Any id of zero or more goes to the root's
            // number bet request.
            if (nID < 0)
            {
                Debug.LogError("bet index error : " + nID);
                return;
            }
            UIGame7Root.Instance.SendNumberClickBet(nID);

        }

        /// <summary>
        /// 请求下注
        /// </summary>
        /// <param name="nID">下注区域</param>
        private void HanldeExternBetClick(int nID)
        {
            // Same guard as the number handler, but valid ids go to the extern bet request.
            if (nID < 0)
            {
                Debug.LogError("bet index error : " + nID);
                return;
            }
            UIGame7Root.Instance.SendExternClickBet(nID);
        }
        /// <summary>
        /// 设置当前桌子状态
        /// </summary>
        public void Init(enTableType type)
        {
            // Borders are only swapped when both frame objects exist. T36 gets the torn horizontal
            // and vertical sprites, and every other type gets the full sprite on both frames.
            if (mTableFrameGoH && mTableFrameGoV)
            {
                Image borderH = mTableFrameGoH.transform.GetComponent<Image>();
                Image borderV = mTableFrameGoV.transform.GetComponent<Image>();
                Sprite borderSpriteH = mBorderFullSprite;
                Sprite borderSpriteV = mBorderFullSprite;
                if (type == enTableType.T36)
                {
                    borderSpriteH = mBorderTornHSprite;
                    borderSpriteV = mBorderTornVSprite;
                }
                if (borderH)
                {
                    borderH.sprite = borderSpriteH;
                }
                if (borderV)
                {
                    borderV.sprite = borderSpriteV;
                }
            }

            UIGame7TableChipsItem tempItem1 = null;
            UIGame7TableChipsItem tempItem2 = null;
            // Any type other than T24 or T36 falls through to the 50 layout.
            if (type == enTableType.T24)
            {
                CurTableChipsItem = mTableChipsItem24;
                tempItem1 = mTableChipsItem36;
                tempItem2 = mTableChipsItem50;
            }
            else if (type == enTableType.T36)
            {
                CurTableChipsItem = mTableChipsItem36;
                tempItem1 = mTableChipsItem24;
                tempItem2 = mTableChipsItem50;
                // For T36 the shadow's Image is disabled. Nothing in this class turns it back on,
                // so a later Init with another type leaves the shadow hidden.
                if(mTableShaodwGo)
                {
                    Image mImage = mTableShaodwGo.transform.GetComponent<Image>();
                    if(mImage)
                    {
                        mImage.enabled = false;
                    }
                }
            }
            else
            {
                CurTableChipsItem = mTableChipsItem50;
                tempItem1 = mTableChipsItem36;
                tempItem2 = mTableChipsItem24;
            }
            // The two unused layouts are deactivated so only the chosen one is visible and
            // clickable.
            if (tempItem1 != null)
            {
                tempItem1.gameObject.SetActive(false);
            }
            if (tempItem2 != null)
            {
                tempItem2.gameObject.SetActive(false);
            }
            if (CurTableChipsItem != null)
            {
                // Scale is reset to 1 before activation, undoing any 3D scale a previous TableTo3D
                // call left on it.
                CurTableChipsItem.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                CurTableChipsItem.gameObject.SetActive(true);
                CurTableChipsItem.Init();
                // Assigning the delegates replaces any handler from an earlier Init instead of
                // adding to it.
                CurTableChipsItem.onNumberClickEvent = HandleNumberBetClick;
                CurTableChipsItem.onExternClickEvent = HanldeExternBetClick;
            }
        }
 
 
		/// <summary>
		/// Kills all twelve stored tweens so a new TableTo3D call does not fight a running one.
		/// </summary>
		private void StopTween()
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
        /// <summary>
        /// 设置高亮的图片
        /// </summary>
        /// <param name="nValue"></param>
        public void SetValueHighLight(int nValue)
        {
            // Passes the shared highlight object to the layout together with the value to mark.
            CurTableChipsItem.SetHighLightImage(mHighLightGo, nValue, true);
        }

        /// <summary>
        /// 清除自己的下注
        /// </summary>
        public void ClearAllChips()
        {
            CurTableChipsItem.ClearAllBet();
        }

        public void RemoveAllBlueImg()
        {
            CurTableChipsItem.RemoveAllBlueImg();
        }
        /// <summary>
        /// 获得蓝色底图
        /// </summary>
        /// <returns></returns>
        public Sprite GetBlueSprite()
        {
            return mBlueBkgSprite;
        }

        /// <summary>
        /// 移除下注图片和对应的筹码
        /// </summary>
        public void RemoveHighLight()
        {
            CurTableChipsItem.RemoveAllHighLight();
        }

        /// <summary>
        /// 开启下注触发
        /// </summary>
        public void StartBet()
        {
            CurTableChipsItem.SetBetStatus(true);
        }

        /// <summary>
        /// 关闭下注触发
        /// </summary>
        public void StopBet()
        {
            CurTableChipsItem.SetBetStatus(false);
        }

        /// <summary>
        /// 设置当前筹码下注值
        /// </summary>
		public void SetOneBet(int nID, long allBetCount, long selfBetCount, long fMutiple, bool isSelf = false)
        {
            // Forwards the area's totals and multiplier to the layout; isSelf defaults to false.
            CurTableChipsItem.SetOneBetCount(nID, allBetCount, selfBetCount, fMutiple, isSelf);
        }

        /// <summary>
        /// Picks a chip sprite for a bet spot from the bet totals and the root's blind list and
        /// current chip value.
        /// </summary>
        public Sprite GetChipsImg(long nMaxBet, long nMyBet, Image nImage, bool bIsError = false)
        {
            // An error bet always returns the error sprite, ahead of every other check.
            if (bIsError)
            {
                return mErrorBetSprite;
            }
            int curIdx = 0;
            for (int i = 0; i < mChipsSprite.Length; i++)
            {
                if (nImage.sprite == mChipsSprite[i])
                {
                    curIdx = i;
                    break;
                }
            }
            int imgIdx = -1;
            // Without a blind list the first sprite is returned.
            if (UIGame7Root.Instance.CurAllBlind == null)
                return mChipsSprite[0];
            // A value of -1 counts as 0, so a spot where both inputs are -1 or 0 returns the first
            // sprite.
            nMaxBet = nMaxBet == -1 ? 0 : nMaxBet;
            nMyBet = nMyBet == -1 ? 0 : nMyBet;
            long betTotal = nMaxBet + nMyBet;
            if (betTotal == 0)
            {
                return mChipsSprite[0];
            }
            // Totals below the smallest blind return the last sprite.
            if (betTotal < UIGame7Root.Instance.CurAllBlind[0])
            {
                return mChipsSprite[mChipsSprite.Length - 1];
            }
            bool bIsFind = true;
            if (UIGame7Root.Instance.CurAllBlind != null)
            {
                // The loop covers blinds 0 through Length-3 and keeps the last range that holds
                // the total. For example, with blinds {10, 50, 100, 500} and a total of 70, i = 1
                // matches 50 <= 70 < 100, so imgIdx = 1. In the same pass, bIsFind is cleared if
                // the current chip equals one of those blinds.
                for (int i = 0; i < UIGame7Root.Instance.CurAllBlind.Length - 2; i++)
                {
                    if (UIGame7Root.Instance.CurAllBlind[i] <= betTotal && betTotal < UIGame7Root.Instance.CurAllBlind[i + 1])
                    {
                        imgIdx = i;
                    }
                    if (UIGame7Root.Instance.CurOneChips == UIGame7Root.Instance.CurAllBlind[i])
                    {
                        bIsFind = false;
                    }
                }
                // With no matching range the index becomes Length-2. With the blinds above, a
                // total of 300 gives imgIdx = 2.
                imgIdx = imgIdx == -1 ? UIGame7Root.Instance.CurAllBlind.Length - 2 : imgIdx;
                // The blind at Length-2 is also accepted as the current chip. The last blind is
                // never checked, so with a current chip of 500 in the example, bIsFind stays true.
                if (UIGame7Root.Instance.CurOneChips == UIGame7Root.Instance.CurAllBlind[UIGame7Root.Instance.CurAllBlind.Length - 2])
                {
                    bIsFind = false;
                }
            }
            // When the current chip matched none of the checked blinds, the last sprite is
            // returned instead of the sprite chosen by range.
            if (bIsFind)
                return mChipsSprite[mChipsSprite.Length - 1];
            return mChipsSprite[imgIdx];
        }
        #endregion
    }
}
