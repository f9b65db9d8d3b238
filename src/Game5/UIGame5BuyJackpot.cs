/*
 * Shows up to three jackpot purchase options, each with a button, a label and a checkmark, and
 * sends the chosen amount to the server as a game message. SetJackpotAmounts stores the amounts
 * and labels the buttons, and each button's click handler reads them back when it builds the
 * request. The reply comes in through BuyJackpotMoneyAck, which updates the checkmarks both here
 * and on an optional linked instance of the same component, then shows a short tip. Listeners are
 * attached while the component is enabled and removed when it is disabled.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using ClientProto;
using DominoProto;

namespace Game5
{
    public class UIGame5BuyJackpot : MonoBehaviour
    {
        /// <summary>
        /// Optional second copy of this panel whose checkmarks are kept in step after every
        /// successful purchase reply; it may be left unassigned.
        /// </summary>
        [SerializeField]
        UIGame5BuyJackpot mSyncAnotherBuyScript;

        [SerializeField]
        Button m500Button;
        [SerializeField]
        Button m1000Button;
        [SerializeField]
        Button m2000Button;
        [SerializeField]
        Image m500CheckImg;
        [SerializeField]
        Image m1000CheckImg;
        [SerializeField]
        Image m2000CheckImg;
        [SerializeField]
        Text m500Text;
        [SerializeField]
        Text m1000Text;
        [SerializeField]
        Text m2000Text;

        //服务器发来的值
        int mBuyJackpotMoney1;
        /// <summary>
        /// Each amount is matched against the value the server sends back, so the checkmarks are
        /// only correct once SetJackpotAmounts has stored these.
        /// </summary>
        int mBuyJackpotMoney2;
        int mBuyJackpotMoney3;

        private Color mUnChooseColor = new Color(1.0f, 1.0f, 1.0f, 1f);
        private Color mChooseColor = new Color(1f, 214f / 255f, 25f / 255f, 1f);

        /// <summary>
        /// Clears all three checkmarks and resets the label colours, so no option appears selected
        /// until a server value arrives through SyncChosenAmount.
        /// </summary>
        public void Init()
        {
            m500CheckImg.gameObject.SetActive(false);
            m1000CheckImg.gameObject.SetActive(false);
            m2000CheckImg.gameObject.SetActive(false);
            m500Text.color = mUnChooseColor;
            m1000Text.color = mUnChooseColor;
            m2000Text.color = mUnChooseColor;
        }

        /// <summary>
        /// Hides any button whose amount is zero or less. For example, amounts (500, 0, 2000) hide
        /// only the middle button. Nothing in this class shows a hidden button again, so a later
        /// call with a positive amount leaves it hidden.
        /// </summary>
        public void SetJackpotAmounts(int jackpot1, int jackpot2, int jackpot3)
        {
            mBuyJackpotMoney1 = jackpot1;
            mBuyJackpotMoney2 = jackpot2;
            mBuyJackpotMoney3 = jackpot3;

            m500Text.text = MoneyFormatter.AmountTransformMoneyString(jackpot1, 1);
            m1000Text.text = MoneyFormatter.AmountTransformMoneyString(jackpot2, 1);
            m2000Text.text = MoneyFormatter.AmountTransformMoneyString(jackpot3, 1);

            if (jackpot1 <= 0)
            {
                m500Button.gameObject.SetActive(false);
            }
            if (jackpot2 <= 0)
            {
                m1000Button.gameObject.SetActive(false);
            }
            if (jackpot3 <= 0)
            {
                m2000Button.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Zero or less clears every checkmark. A positive value that matches none of the stored
        /// amounts leaves the current checkmarks as they are. If two stored amounts are equal, the
        /// earlier option in the chain takes the checkmark.
        /// </summary>
        public void SyncChosenAmount(int jackpot)
        {
            if (jackpot <= 0)
            {
                m500CheckImg.gameObject.SetActive(false);
                m1000CheckImg.gameObject.SetActive(false);
                m2000CheckImg.gameObject.SetActive(false);
            }
            else if (jackpot == mBuyJackpotMoney1)
            {
                m500CheckImg.gameObject.SetActive(true);
                m1000CheckImg.gameObject.SetActive(false);
                m2000CheckImg.gameObject.SetActive(false);

            }
            else if (jackpot == mBuyJackpotMoney2)
            {
                m500CheckImg.gameObject.SetActive(false);
                m1000CheckImg.gameObject.SetActive(true);
                m2000CheckImg.gameObject.SetActive(false);
            }

            else if (jackpot == mBuyJackpotMoney3)
            {
                m500CheckImg.gameObject.SetActive(false);
                m1000CheckImg.gameObject.SetActive(false);
                m2000CheckImg.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Wraps the amount in a JSON body and sends it as a game message for the current game ID.
        /// </summary>
        private void BuyJackpotMoneyReq(int jackpot)
        {
            string jsonStr = JsonUtility.ToJson(new CS_SUBS_BUY_JACKPOT { jackpotVal = jackpot });
            UIManager.Send(CommandCode.CMD_GAME_MESSAGE, UIGame5Root.GetInstance().mGameID, 6, jsonStr);
        }

        private void BuyJackpotTipsTip(string str)
        {
            // Shows the text for one second on the top UI node. If no tip object or UITipsPage
            // component is found, nothing is shown.
            GameObject tip = UIManager.GetTipsTip(UIManager.GetTopNode(), false);

            if (tip != null)
            {
                UITipsPage tpScript = tip.GetComponent<UITipsPage>();
                if (tpScript != null)
                {
                    tpScript.Reset(str, 1.0f);
                }
            }
        }

        void Start()
        {

        }

        /// <summary>
        /// The low-coin tip is shown only when coins are below the amount and this option is not
        /// already checked. With the option checked, the request is sent anyway; for example, 300
        /// coins against an amount of 500 still sends 500. If no account data is available, the
        /// click does nothing.
        /// </summary>
        private void BuyJackpotMoney1ButtonCallBack()
        {
            SoundManager.GetInstance().PlayUIOneShot(LocManager.GetInstance().GetAudioDomainPath(DominoEvent.DOMINO_CLICK));
            AccountBaseInfo tmpBaseInfo = LoginManager.GetInstance().GetInitializeData();

            if (tmpBaseInfo != null)
            {
                long val = tmpBaseInfo.coin;
                if (val < mBuyJackpotMoney1 && !m500CheckImg.gameObject.activeSelf)
                {
                    BuyJackpotTipsTip(LocManager.GetInstance().GetString(Game5TextKeys.KEY_GAME5_BUY_JACKPOT_TIPS_0));
                }
                else
                {
                    BuyJackpotMoneyReq(mBuyJackpotMoney1);
                }
            }
        }

        /// <summary>
        /// Same rule as the first button, applied to the second amount and its checkmark.
        /// </summary>
        private void BuyJackpotMoney2ButtonCallBack()
        {
            SoundManager.GetInstance().PlayUIOneShot(LocManager.GetInstance().GetAudioDomainPath(DominoEvent.DOMINO_CLICK));
            AccountBaseInfo tmpBaseInfo = LoginManager.GetInstance().GetInitializeData();

            if (tmpBaseInfo != null)
            {
                long val = tmpBaseInfo.coin;
                if (val < mBuyJackpotMoney2 && !m1000CheckImg.gameObject.activeSelf)
                {
                    BuyJackpotTipsTip(LocManager.GetInstance().GetString(Game5TextKeys.KEY_GAME5_BUY_JACKPOT_TIPS_0));
                }
                else
                {
                    BuyJackpotMoneyReq(mBuyJackpotMoney2);
                }
            }
        }

        /// <summary>
        /// Same rule as the first button, applied to the third amount and its checkmark.
        /// </summary>
        private void BuyJackpotMoney3ButtonCallBack()
        {
            SoundManager.GetInstance().PlayUIOneShot(LocManager.GetInstance().GetAudioDomainPath(DominoEvent.DOMINO_CLICK));
            AccountBaseInfo tmpBaseInfo = LoginManager.GetInstance().GetInitializeData();

            if (tmpBaseInfo != null)
            {
                long val = tmpBaseInfo.coin;
                if (val < mBuyJackpotMoney3 && !m2000CheckImg.gameObject.activeSelf)
                {
                    BuyJackpotTipsTip(LocManager.GetInstance().GetString(Game5TextKeys.KEY_GAME5_BUY_JACKPOT_TIPS_0));
                }
                else
                {
                    BuyJackpotMoneyReq(mBuyJackpotMoney3);
                }
            }
        }

        /// <summary>
        /// Reads the JSON carried in the reply's private data. On success, a returned amount of
        /// zero picks the separate message, and any other amount is formatted into the success
        /// text. On success the checkmarks are updated here and on the linked panel. On failure the
        /// checkmarks stay unchanged and the failure text is shown with the returned amount.
        /// </summary>
        void BuyJackpotMoneyAck(NetMessage s)
        {
            if (s == null)
            {
                return;
            }

            string strTips = string.Empty;
            var response = s.Parse<SC_CMD_GAME_MESSAGE>();
            var ack = JsonUtility.FromJson<SC_SUBS_BUY_JACKPOT>(response.body.privatedata);

            if (ack.result)
            {
                if (ack.jackpotVal == 0)
                {
                    strTips = LocManager.GetInstance().GetString(Game5TextKeys.KEY_GAME5_BUY_JACKPOT_TIPS_4);
                }
                else
                {
                    strTips = string.Format(LocManager.GetInstance().GetString(Game5TextKeys.KEY_GAME5_BUY_JACKPOT_TIPS_1), ack.jackpotVal);
                }

                SyncChosenAmount(ack.jackpotVal);

                if(mSyncAnotherBuyScript!=null)
                {
                    mSyncAnotherBuyScript.SyncChosenAmount(ack.jackpotVal);
                }
            }
            else
            {
                strTips = string.Format(LocManager.GetInstance().GetString(Game5TextKeys.KEY_GAME5_BUY_JACKPOT_TIPS_2), ack.jackpotVal);
            }

            BuyJackpotTipsTip(strTips);
        }

        private void OnEnable()
        {
            // The reply handler and the button listeners are attached here and removed in
            // OnDisable, so a disabled panel neither reacts to clicks nor handles replies.
            MessageHub.Add("5", 6, new MessageHub.MessageHandler(BuyJackpotMoneyAck));
            m500Button.onClick.AddListener(BuyJackpotMoney1ButtonCallBack);
            m1000Button.onClick.AddListener(BuyJackpotMoney2ButtonCallBack);
            m2000Button.onClick.AddListener(BuyJackpotMoney3ButtonCallBack);
        }
        private void OnDisable()
        {
            MessageHub.Remove("5", 6, new MessageHub.MessageHandler(BuyJackpotMoneyAck));
            m500Button.onClick.RemoveListener(BuyJackpotMoney1ButtonCallBack);
            m1000Button.onClick.RemoveListener(BuyJackpotMoney2ButtonCallBack);
            m2000Button.onClick.RemoveListener(BuyJackpotMoney3ButtonCallBack);
        }

        /// <summary>
        /// Drops the references to the buttons and labels when the object is destroyed.
        /// </summary>
        void OnDestroy()
        {
            m500Button = null;
            m1000Button = null;
            m2000Button = null;

            m500Text = null;
            m1000Text = null;
            m2000Text = null;
        }
    }
}
