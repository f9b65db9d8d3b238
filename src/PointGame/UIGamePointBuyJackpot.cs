/*
 * Shows three jackpot purchase options, each a button with a value label and a checkmark, and
 * turns a click into a buy request sent as JSON through UIManager.SendGameMessage.
 * SetJackpotValues or UpdateJackpotValues store the values in the three mBuyJackpotMoney fields.
 * Clicks, the selection methods and the result handler all compare against those fields, so the
 * values must be set before any of them is useful. Button and message-hub listeners exist only
 * while the component is enabled. A successful result moves the checkmark on this panel and, when
 * mSyncAnotherBuyScript is set, on a second panel too; a tip is shown whatever the result.
 */
using ClientProto;
using UnityEngine;

namespace PointGame
{
    public class UIGamePointBuyJackpot : MonoBehaviour
    {
        /// <summary>
        /// Optional second panel whose checkmarks mirror this one after a successful result; this
        /// class only calls its ApplyJackpotSelection.
        /// </summary>
        [SerializeField] private UIGamePointBuyJackpot mSyncAnotherBuyScript;
        /// <summary>
        /// Label color for unselected options; Init and ResetCheckmarks restore every label to it.
        /// </summary>
        private Color mUnChooseColor = new Color(1, 1, 1, 1f);
        private Color mChooseColor = new Color(1, 214 / 255f, 25 / 255f, 1f);
        [SerializeField] private UnityEngine.UI.Button m500Button;
        [SerializeField] private UnityEngine.UI.Button m1000Button;
        [SerializeField] private UnityEngine.UI.Button m2000Button;
        [SerializeField] private UnityEngine.UI.Image m500CheckImg;
        [SerializeField] private UnityEngine.UI.Image m1000CheckImg;
        [SerializeField] private UnityEngine.UI.Image m2000CheckImg;

        [SerializeField] private UnityEngine.UI.Text m500Text;
        [SerializeField] private UnityEngine.UI.Text m1000Text;
        [SerializeField] private UnityEngine.UI.Text m2000Text;
        /// <summary>
        /// Values for the first, second and third button, in that order. They start at 0, so until
        /// values are set a click with a non-negative balance sends a request for 0.
        /// </summary>
        private int mBuyJackpotMoney1 = 0;
        private int mBuyJackpotMoney2 = 0;
        private int mBuyJackpotMoney3 = 0;

        void Start()
        {
        }

        /// <summary>
        /// Every message from this panel goes through the game's tip alert, success notices
        /// included.
        /// </summary>
        private void showErrorTips(string sTips)
        {
            GameManager.ShowMessageAlt(sTips, GameManager.LocalizationKey.enType_Tip, string.Empty);
        }
        /// <summary>
        /// Clears all checkmarks and resets label colors; it does not touch the stored values or
        /// button visibility.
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
        /// Stores the three values, writes each in short money form, and hides the button of any
        /// value that is zero or negative. Buttons are only hidden here: a later call with a
        /// positive value leaves a hidden button hidden, since nothing in this class activates them
        /// again.
        /// </summary>
        public void SetJackpotValues(int a, int b, int c)
        {
            mBuyJackpotMoney1 = a;
            mBuyJackpotMoney2 = b;
            mBuyJackpotMoney3 = c;
            
            m500Text.text = MoneyFormatter.FormatShort(a, 1);
            m1000Text.text = MoneyFormatter.FormatShort(b, 1);
            m2000Text.text = MoneyFormatter.FormatShort(c, 1);
            if (a <= 0)
            {
                m500Button.gameObject.SetActive(false);
            }
            if (b <= 0)
            {
                m1000Button.gameObject.SetActive(false);
            }
            if (c <= 0)
            {
                m2000Button.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Does the same as SetJackpotValues, step for step.
        /// </summary>
        public void UpdateJackpotValues(int a, int b, int c)
        {
            mBuyJackpotMoney1 = a;
            mBuyJackpotMoney2 = b;
            mBuyJackpotMoney3 = c;
            m500Text.text = MoneyFormatter.FormatShort(a, 1);
            m1000Text.text = MoneyFormatter.FormatShort(b, 1);
            m2000Text.text = MoneyFormatter.FormatShort(c, 1);
            if (a <= 0)
            {
                m500Button.gameObject.SetActive(false);
            }
            if (b <= 0)
            {
                m1000Button.gameObject.SetActive(false);
            }
            if (c <= 0)
            {
                m2000Button.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Plays the click sound before anything else, then checks the balance against the first
        /// value. The tip replaces the request only when the balance is short and this option is
        /// not already checked. For example, with coin 300 and value 500, an unchecked option shows
        /// the tip, but a checked one still sends the request. With no account info, nothing is
        /// sent.
        /// </summary>
        private void on500ButtonClick()
        {
            LMMonoSingleton<SoundManager>.GetInstance().PlayOneShot(LMMonoSingleton<LocManager>.GetInstance().GetSoundPath(DominoEvent.DOMINO_CLICK));
            AccountBaseInfo account = LMMonoSingleton<LoginManager>.GetInstance().GetAccountInfo();
            if (account != null)
            {
                long left = account.coin;
                if (left < mBuyJackpotMoney1 && m500CheckImg.gameObject.activeSelf == false)
                {
                    showErrorTips(LMMonoSingleton<LocManager>.GetInstance().GetString(Game5TextKeys.KEY_GAME5_BUY_JACKPOT_TIPS_0));
                    return;
                }
                else
                {
                    sendBuyBoHandle(mBuyJackpotMoney1);
                }
            }
        }

        /// <summary>
        /// Same effect as Init, and callable at any time to clear the selection display.
        /// </summary>
        public void ResetCheckmarks()
        {
            m500CheckImg.gameObject.SetActive(false);
            m1000CheckImg.gameObject.SetActive(false);
            m2000CheckImg.gameObject.SetActive(false);
            m500Text.color = mUnChooseColor;
            m1000Text.color = mUnChooseColor;
            m2000Text.color = mUnChooseColor;
        }
        /// <summary>
        /// Sends one buy request carrying the chosen value, reading the game ID from
        /// RootForPointGame at send time. Checkmarks do not change here; they move only when
        /// onSubsBuyJackpot handles a successful result.
        /// </summary>
        void sendBuyBoHandle(int wager)
        {
            string json =  JsonUtility.ToJson(new DominoProto.CS_SUBS_BUY_JACKPOT() { jackpotVal = wager });
            UIManager.SendGameMessage(CommandCode.CMD_GAME_MESSAGE, RootForPointGame.GetInstance().mGameID, 6, json);
        }
        /// <summary>
        /// Same flow as on500ButtonClick, using the second value and checkmark.
        /// </summary>
        private void on1000ButtonClick()
        {
            LMMonoSingleton<SoundManager>.GetInstance().PlayOneShot(LMMonoSingleton<LocManager>.GetInstance().GetSoundPath(DominoEvent.DOMINO_CLICK));
            AccountBaseInfo account = LMMonoSingleton<LoginManager>.GetInstance().GetAccountInfo();
            if (account != null)
            {
                long left = account.coin;
                if (left < mBuyJackpotMoney2 && m1000CheckImg.gameObject.activeSelf == false)
                {
                    showErrorTips(LMMonoSingleton<LocManager>.GetInstance().GetString(Game5TextKeys.KEY_GAME5_BUY_JACKPOT_TIPS_0));
                    return;
                }
                else
                {
                    sendBuyBoHandle(mBuyJackpotMoney2);
                }
               
            }
        }
        /// <summary>
        /// Same flow as on500ButtonClick, using the third value and checkmark.
        /// </summary>
        private void on2000ButtonClick()
        {
            LMMonoSingleton<SoundManager>.GetInstance().PlayOneShot(LMMonoSingleton<LocManager>.GetInstance().GetSoundPath(DominoEvent.DOMINO_CLICK));
            AccountBaseInfo account = LMMonoSingleton<LoginManager>.GetInstance().GetAccountInfo();
            if (account != null)
            {
                long left = account.coin;
                if (left < mBuyJackpotMoney3 && m2000CheckImg.gameObject.activeSelf == false)
                {
                    showErrorTips(LMMonoSingleton<LocManager>.GetInstance().GetString(Game5TextKeys.KEY_GAME5_BUY_JACKPOT_TIPS_0));
                    return;
                }
                else
                {
                    sendBuyBoHandle(mBuyJackpotMoney3);
                }
            }
        }
        /// <summary>
        /// Checks only the option whose value equals curBuyNum, testing the first, second and third
        /// in order, so with equal values the earlier one wins; zero or less clears all checks. A
        /// positive number that matches none leaves the checkmarks as they were, and label colors
        /// never change here. Example: with values 500, 1000 and 2000, a curBuyNum of 1000 checks
        /// only the second.
        /// </summary>
        public void SelectJackpotValue(int curBuyNum)
        {
            if (curBuyNum <= 0)
            {
                m500CheckImg.gameObject.SetActive(false);
                m1000CheckImg.gameObject.SetActive(false);
                m2000CheckImg.gameObject.SetActive(false);
            }
            else if (curBuyNum == mBuyJackpotMoney1)
            {
                m500CheckImg.gameObject.SetActive(true);
                m1000CheckImg.gameObject.SetActive(false);
                m2000CheckImg.gameObject.SetActive(false);
            }
            else if (curBuyNum == mBuyJackpotMoney2)
            {
                m500CheckImg.gameObject.SetActive(false);
                m1000CheckImg.gameObject.SetActive(true);
                m2000CheckImg.gameObject.SetActive(false);
            }
            else if (curBuyNum == mBuyJackpotMoney3)
            {
                m500CheckImg.gameObject.SetActive(false);
                m1000CheckImg.gameObject.SetActive(false);
                m2000CheckImg.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Registers the hub handler and the button listeners on each enable. OnDisable removes the
        /// same ones, so an enable/disable cycle leaves no duplicate handlers.
        /// </summary>
        void OnEnable()
        {
            MessageHub.Listen("5", 6, onSubsBuyJackpot);
            m500Button.onClick.AddListener(on500ButtonClick);
            m1000Button.onClick.AddListener(on1000ButtonClick);
            m2000Button.onClick.AddListener(on2000ButtonClick);
        }
        /// <summary>
        /// Reads the game message's private data as a buy result. On success, a value of 0 picks
        /// one tip and any other value a tip formatted with it; the checkmarks of this panel and of
        /// the synced one are then set to that value, and 0 clears them. On failure the checkmarks
        /// stay as they are and a failure tip carrying the value is shown.
        /// </summary>
        private void onSubsBuyJackpot(NetMessage obj)
        {
            if (obj != null)
            {
                string hint = string.Empty;
                ClientProto.SC_CMD_GAME_MESSAGE msg = obj.Parse<ClientProto.SC_CMD_GAME_MESSAGE>();
                DominoProto.SC_SUBS_BUY_JACKPOT result = JsonUtility.FromJson<DominoProto.SC_SUBS_BUY_JACKPOT>(msg.body.privatedata);
                if (result.result)
                {
                    if (result.jackpotVal == 0)
                    {
                        hint = LMMonoSingleton<LocManager>.GetInstance().GetString(Game5TextKeys.KEY_GAME5_BUY_JACKPOT_TIPS_4);
                    }
                    else
                    {
                        hint = string.Format(LMMonoSingleton<LocManager>.GetInstance().GetString(Game5TextKeys.KEY_GAME5_BUY_JACKPOT_TIPS_1), result.jackpotVal);
                    }
                  
                    ApplyJackpotSelection(result.jackpotVal);
                    if (mSyncAnotherBuyScript != null)
                    {
                        mSyncAnotherBuyScript.ApplyJackpotSelection(result.jackpotVal);
                    }

                }
                else
                {
                    hint = string.Format(LMMonoSingleton<LocManager>.GetInstance().GetString(Game5TextKeys.KEY_GAME5_BUY_JACKPOT_TIPS_2), result.jackpotVal);
                }
                showErrorTips(hint);


            }
        }
        /// <summary>
        /// Identical to SelectJackpotValue; the result handler uses this one on both panels.
        /// </summary>
        public void ApplyJackpotSelection(int curBuyNum)
        {
            if (curBuyNum <= 0)
            {
                m500CheckImg.gameObject.SetActive(false);
                m1000CheckImg.gameObject.SetActive(false);
                m2000CheckImg.gameObject.SetActive(false);
            }
            else if (curBuyNum == mBuyJackpotMoney1)
            {
                m500CheckImg.gameObject.SetActive(true);
                m1000CheckImg.gameObject.SetActive(false);
                m2000CheckImg.gameObject.SetActive(false);
            }
            else if (curBuyNum == mBuyJackpotMoney2)
            {
                m500CheckImg.gameObject.SetActive(false);
                m1000CheckImg.gameObject.SetActive(true);
                m2000CheckImg.gameObject.SetActive(false);
            }
            else if (curBuyNum == mBuyJackpotMoney3)
            {
                m500CheckImg.gameObject.SetActive(false);
                m1000CheckImg.gameObject.SetActive(false);
                m2000CheckImg.gameObject.SetActive(true);
            }
        }
        /// <summary>
        /// Mirrors OnEnable exactly, so a disabled panel reacts neither to clicks nor to hub
        /// messages.
        /// </summary>
        void OnDisable()
        {
            MessageHub.Cancel("5", 6, onSubsBuyJackpot);
            m500Button.onClick.RemoveListener(on500ButtonClick);
            m1000Button.onClick.RemoveListener(on1000ButtonClick);
            m2000Button.onClick.RemoveListener(on2000ButtonClick);
        }
       
        /// <summary>
        /// Drops the button and label references when the object is destroyed.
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
