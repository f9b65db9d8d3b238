/*
 * A Unity dialog where the player picks an amount to exchange between a balance and chips, then
 * passes the total to UIGame6Root. OpenBuyChipPage, or ShowBuyChipPage, must run before the
 * buttons are used, because it sets the mode, the step size and the rate, and loads the balance.
 * The four plus and minus buttons all go through HandleAddChipsEvent, which moves value between
 * the running count mCurChips and the remaining balance mAllChips and then refreshes both texts.
 * Confirm sends the count on and closes the page, while the close and mask buttons only close it.
 * Listeners are wired in Start and removed, with the references cleared, in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game6
{
    public class UIGame6ButChipsPage : UIGame6DialogBase
    {
        /******** UI组件 ********/
        /// <summary>
        /// 关闭按钮
        /// </summary>
        [SerializeField]
        Button mCloseButton = null;

        /// <summary>
        /// 遮罩按钮
        /// </summary>
        [SerializeField]
        Button mMaskButton = null;

        /// <summary>
        /// 确定按钮
        /// </summary>
        [SerializeField]
        Button mConfirmButton = null;

        /// <summary>
        /// 增加一筹码按钮
        /// </summary>
        [SerializeField]
        Button mAddOneButton = null;

        /// <summary>
        /// 增加十筹码按钮
        /// </summary>
        [SerializeField]
        Button mAddTenButton = null;

        /// <summary>
        /// 减少一筹码按钮
        /// </summary>
        [SerializeField]
        Button mReduceOneButton = null;

        /// <summary>
        /// 减少十筹码按钮
        /// </summary>
        [SerializeField]
        Button mReduceTenButton = null;

        /// <summary>
        /// 金额文本
        /// </summary>
        [SerializeField]
        Text mCashText = null;

        /// <summary>
        /// 购买数量文本
        /// </summary>
        [SerializeField]
        Text mBuyCountText = null;

        /// <summary>
        /// 单位比例文本
        /// </summary>
        [SerializeField]
        Text mRatioText = null;

        /// <summary>
        /// 标题
        /// </summary>
        [SerializeField]
        Text mTitleText = null;
        #region Data
        /// <summary>
        /// Set from the type argument of OpenBuyChipPage; CoinIn counts mCurChips in steps of
        /// oneCashCoin, while CoinOut and Default count it in balance units, that is, steps times
        /// mCurMultipe.
        /// </summary>
        private ENCurType enCurType;

        /******** 数据 ********/
        /// <summary>
        /// 当前购买筹码数量
        /// </summary>
        private int mCurChips;

        /// <summary>
        /// 当前倍数
        /// </summary>
        private int mCurMultipe;

        /// <summary>
        /// 比例
        /// </summary>
        private int bili;

        /// <summary>
        /// 每枚代币兑换多少金币
        /// </summary>
        private int oneCashCoin;
        private int beishu;
        /// <summary>
        /// 最大购买
        /// </summary>
        private long mAllChips;
        /// <summary>
        /// The balance given at opening; HandleAddChipsEvent puts mAllChips back to it when a
        /// reduction would take the count below zero.
        /// </summary>
        private long AllValue;

        /// <summary>
        /// Default takes the CoinIn title, prefix and confirm call, but the CoinOut way of counting
        /// in HandleAddChipsEvent.
        /// </summary>
        enum ENCurType : int
        {
            Default = 0,
            CoinIn = 1,
            CoinOut = 2,
        }
        #endregion


        #region Func


        /// <summary>
        /// Runs from the close and mask buttons and after a successful confirm; passes this page's
        /// config key to UIManager.baq, then plays the SevenPoker_CLOSE sound found through
        /// LocManager.
        /// </summary>
        private void HandleCloseEvent()
        {
            UIManager.baq(global::UIGame6Config.S_GAME6_CHIPSPAGE);
            //播放buttonEffect
            LMMonoSingleton<SoundManager>.GetInstance().cbo(LMMonoSingleton<LocManager>.GetInstance().buz(SevenPokerEvent.SevenPoker_CLOSE));

        }

        /// <summary>
        /// 设置筹码金额文本
        /// </summary>
        /// <param name="cash"></param>
        void SetCashText(long cash)
        {
            // countText stays empty until OpenBuyChipPage sets it, so the prefix only appears once
            // the page has been opened.
            mCashText.text = this.countText + MoneyFormatter.bdq(cash);
        }

        /// <summary>
        /// With a zero count nothing is sent and the page stays open.
        /// </summary>
        private void HandleConfirmEvent()
        {
            //购买筹码
            if (mCurChips != 0)
            {
                // The integer division turns the count back into steps. In CoinIn this is the
                // number of oneCashCoin steps, but in CoinOut the count holds balance units, so
                // with oneCashCoin 1 and rate 100 a count of 300 sends 300.
                if(enCurType== ENCurType.CoinOut)
                {
                    UIGame6Root.ctf().ctw(mCurChips/ oneCashCoin);
                }
                else
                {
                    UIGame6Root.ctf().ctx(mCurChips/ oneCashCoin);
                }
                ////关闭界面
                HandleCloseEvent();
            }
        }

        /// <summary>
        /// 增加筹码，设置筹码数量文本
        /// </summary>
        /// <param name="chips">加减的数量</param>
        /// <param name="isAdd">是否相加</param>
        private void HandleAddChipsEvent(int chips, bool isAdd)
        {
            int addSum = 0;
            // Only 1 and 10 give a step; any other value gives a step of zero.
            switch (chips)
            {
                case 1:
                    addSum = isAdd ? oneCashCoin : -1 * oneCashCoin;
                    break;
                case 10:
                    addSum = isAdd ? 10 * oneCashCoin : -10 * oneCashCoin;
                    break;
                default:
                    addSum = 0 * oneCashCoin;
                    break;
            }
            // The check uses the unscaled step. If the step would take the count below zero,
            // everything resets: in CoinIn with oneCashCoin 1 and a count of 5, reduce ten gives
            // -5, so the count returns to 0 and the balance returns to AllValue.
            if (mCurChips + addSum > -1)
            {
                if (this.enCurType == ENCurType.CoinIn)
                {
                    //吃币
                    if (mAllChips >= addSum * mCurMultipe)
                    {
                        // Each step costs addSum times mCurMultipe from the balance but adds only
                        // addSum to the count. A negative step always passes the check while the
                        // balance is not negative, and it gives that cost back.
                        mCurChips += addSum;
                        mAllChips -= addSum * mCurMultipe;
                    }
                    else
                    {
                        // This branch adds at once the whole steps of one the balance affords,
                        // at the cost and in the units of the branch above.
                        int remainTestCoins = Mathf.FloorToInt(mAllChips / (oneCashCoin * mCurMultipe));

                        // With oneCashCoin 1, rate 100 and balance 350, adding ten costs 1000,
                        // which is more than 350. remainTestCoins is then 3, so the count grows by
                        // 3 and the balance drops by 300 to 50.
                        if (remainTestCoins > 0)
                        {
                            int needCoin = remainTestCoins * oneCashCoin * mCurMultipe;
                            mCurChips += remainTestCoins * oneCashCoin;
                            mAllChips -= needCoin;
                        }
                    }
                }
                else
                {

                    // In CoinOut and Default the count and the balance move by the same scaled
                    // amount, so the count is kept in balance units.
                    if (mAllChips >= addSum * mCurMultipe)
                    {
                        mCurChips += addSum * mCurMultipe;
                        mAllChips -= addSum * mCurMultipe;
                    }
                    else
                    {
                        //不够购买代币的话，一次性购买剩余全部
                        int remainTestCoins = Mathf.FloorToInt(mAllChips / (oneCashCoin * mCurMultipe));

                        // With the same numbers as the CoinIn case, three affordable steps give
                        // needCoin 300, which is added to the count and taken from the balance,
                        // leaving 50.
                        if (remainTestCoins > 0)
                        {
                            int needCoin = remainTestCoins * oneCashCoin * mCurMultipe;
                            mCurChips += needCoin;
                            mAllChips -= needCoin;
                        }
                    }
                }

            }
            else
            {
                mAllChips = this.AllValue;
                mCurChips = 0;
            }

            // Both texts are rewritten after every press, even when nothing changed.
            mBuyCountText.text = string.Empty + mCurChips;
            SetCashText(mAllChips);

        }
        #endregion

        /// <summary>
        /// Resets the page for a new exchange. beilv becomes both the shown rate and the multiplier
        /// mCurMultipe, onecashcoin becomes the size of one step, and leftValue becomes both the
        /// starting balance and the reset balance.
        /// </summary>
        public void OpenBuyChipPage(int beilv, int onecashcoin, long leftValue, int type)
        {
            bili = beilv;
            oneCashCoin = onecashcoin;
            // 1 selects CoinIn, 2 selects CoinOut, and any other value selects Default.
            if (type == 1)
            {
                this.enCurType = ENCurType.CoinIn;
            }
            else if (type == 2)
            {
                this.enCurType = ENCurType.CoinOut;
            }
            else
            {
                this.enCurType = ENCurType.Default;
            }
            if (this.enCurType == ENCurType.CoinOut)
            {
                this.mTitleText.text = LMMonoSingleton<LocManager>.GetInstance().buh(global::Game6TextKey.KEY_GAME6_BUYCHIPS_TITLE_COINOUT);
                this.countText = LMMonoSingleton<LocManager>.GetInstance().buh(global::Game6TextKey.KEY_GAME6_BUYCHIPS_COIN);
            }
            else
            {
                this.mTitleText.text = LMMonoSingleton<LocManager>.GetInstance().buh(global::Game6TextKey.KEY_GAME6_BUYCHIPS_TITLE_COININ);
                this.countText = LMMonoSingleton<LocManager>.GetInstance().buh(global::Game6TextKey.KEY_GAME6_BUYCHIPS_CASH);
            }

            // countText is set just above so the balance shows with the right prefix; this call
            // uses leftValue directly, because mAllChips is only assigned below.
            SetCashText(leftValue);


            mBuyCountText.text = string.Empty + 0;
            // Shows the rate as the COIN text followed by " = beilv: 1"; a rate of 100 gives "=
            // 100: 1".
            mRatioText.text = LMMonoSingleton<LocManager>.GetInstance().buh(global::Game6TextKey.KEY_GAME6_BUYCHIPS_COIN) + " = " + beilv + ": 1";

            // Clears any count left over from an earlier opening.
            mCurChips = 0;
            mAllChips = leftValue;
            AllValue = leftValue;
            this.mCurMultipe = beilv;
        }

        /// <summary>
        /// Passes its arguments unchanged to OpenBuyChipPage.
        /// </summary>
        public void ShowBuyChipPage(int beilv, int onecashcoin, long leftValue, int type)
        {
            OpenBuyChipPage(beilv, onecashcoin, leftValue, type);
        }

        /// <summary>
        /// 减少一筹码
        /// </summary>
        private void HandleReduceOneEvent()
        {
            HandleAddChipsEvent(1, false);
        }

        /// <summary>
        /// 减少十筹码
        /// </summary>
        private void HandleReduceTenEvent()
        {
            HandleAddChipsEvent(10, false);
        }

        /// <summary>
        /// 添加一筹码
        /// </summary>
        private void HandleAddOneEvent()
        {
            HandleAddChipsEvent(1, true);
        }

        /// <summary>
        /// 添加十筹码
        /// </summary>
        private void HandleAddTenEvent()
        {
            HandleAddChipsEvent(10, true);
        }

        /// <summary>
        /// 添加按钮监听
        /// </summary>
        private void AddButtonListener()
        {
            // Close and mask share one handler, so tapping the mask closes the page just as the
            // close button does.
            this.mCloseButton.onClick.AddListener(this.HandleCloseEvent);
            this.mMaskButton.onClick.AddListener(this.HandleCloseEvent);
            mConfirmButton.onClick.AddListener(this.HandleConfirmEvent);
            mAddOneButton.onClick.AddListener(this.HandleAddOneEvent);
            mAddTenButton.onClick.AddListener(this.HandleAddTenEvent);
            mReduceOneButton.onClick.AddListener(this.HandleReduceOneEvent);
            mReduceTenButton.onClick.AddListener(this.HandleReduceTenEvent);
        }

        /// <summary>
        /// Each listener is removed using the same method it was added with, and then the field is
        /// set to null so the page drops its reference to that button.
        /// </summary>
        private void RemoveButtonListener()
        {
            this.mCloseButton.onClick.RemoveListener(this.HandleCloseEvent);
            this.mCloseButton = null;
            this.mMaskButton.onClick.RemoveListener(this.HandleCloseEvent);
            this.mMaskButton = null;
            this.mAddOneButton.onClick.RemoveListener(this.HandleAddOneEvent);
            this.mAddOneButton = null;
            this.mAddTenButton.onClick.RemoveListener(this.HandleAddTenEvent);
            this.mAddTenButton = null;
            this.mReduceOneButton.onClick.RemoveListener(this.HandleReduceOneEvent);
            this.mReduceOneButton = null;
            this.mReduceTenButton.onClick.RemoveListener(this.HandleReduceTenEvent);
            this.mReduceTenButton = null;
            this.mConfirmButton.onClick.RemoveListener(this.HandleConfirmEvent);
            this.mConfirmButton = null;
        }

        private void DestoryText()
        {
            mCashText = null;
            mBuyCountText = null;
            mRatioText = null;
            mTitleText = null;
        }

        /// <summary>
        /// Runs the base cleanup first, then unhooks the buttons and clears the text references.
        /// </summary>
        void OnDestroy()
        {
            base.OnDestroy();
            RemoveButtonListener();

            DestoryText();
        }
        /// <summary>
        /// Set in OpenBuyChipPage to the COIN text in CoinOut and to the CASH text otherwise.
        /// </summary>
        string countText = string.Empty;//文字前缀，“筹码：”、“现金：”

        /// <summary>
        /// Listeners are added here once per instance and removed in OnDestroy.
        /// </summary>
        private void Start()
        {
            base.Start();
            AddButtonListener();
        }
    }
}
