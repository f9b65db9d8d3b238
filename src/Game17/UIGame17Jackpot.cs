/*
 * Drives a 12-card jackpot board whose cards are turned one at a time to show the dragon behind
 * them. A click asks UIGame17Root to send a turn request, and the matching TurnCard call later
 * flips the card and records its value in _positionWithOpen, where 0 means still face down. Two or
 * more open cards with the same value get a particle highlight: either at once, or after a
 * one-second coroutine when the card is turned with sound. ShowWinResultDirect fixes the winning
 * dragon and locks clicks, ShowWinPanel reveals the result panel, and RestartSelectBlink
 * highlights every card holding the winning dragon. SetJackpotValues and ResetBoard start a new
 * round.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Game17
{

  /// <summary>
  /// The serialized arrays are matched by index: button, image, light and particle i all belong to
  /// card i. The per-card state arrays are sized 12, so the board is expected to have at most 12
  /// buttons.
  /// </summary>
  internal sealed class UIGame17Jackpot : MonoBehaviour
    {
    #region 參數
        [SerializeField]
        private UIWhirlScp m_whirlScp = null;
        //jackpot
        [SerializeField]
        private Sprite[] m_JackpotSpts = null;
        /// <summary>
        /// Card faces. Each entry's sprite is chosen by using a card value as an index into
        /// m_JackpotSpts.
        /// </summary>
        [SerializeField]
        private Image[] m_JackpotImgs = null;
        /// <summary>
        /// Each button's Animator is switched between the face-down and turned states through the
        /// "BackDefalut" and "StartTurn" bools, which are always set as opposites.
        /// </summary>
        [SerializeField]
        private Button[] m_JackpotBtn = null;
        /// <summary>
        /// Highlight particles for matched cards, indexed by card position.
        /// </summary>
        [SerializeField]
        private ParticleSystem[] m_SelectPS = null;
        /// <summary>
        /// Looping light animations that mark cards still available to click.
        /// </summary>
        [SerializeField]
        private UISpriteAnimation[] m_LightAni = null;
        /// <summary>
        /// Last value array applied by SetJackpotValues. ResetBoard sets it back to null.
        /// </summary>
        private int[] _curJackpotValue = null;
        /// <summary>
        /// Count of cards turned this round, kept within 0..12. Its value plus one is sent as the
        /// turn number for the next click.
        /// </summary>
        private int _iCurHaveBeenTurnedCard = 0;
        //win show
        [Header("win")]
        [SerializeField]
        private Image m_WinTitleTextImg = null;
        [SerializeField]
        private Image m_WinLeftIconImg = null;
        [SerializeField]
        private RectTransform m_WinValueBkgImgTF = null;
        [SerializeField]
        private Text m_WinValueText = null;
        [SerializeField]
        private GameObject m_WinRoot = null;
        [SerializeField]
        private Sprite[] m_WinTitleTextSpt = null;
        /// <summary>
        /// Only ever stopped and cleared here, never started.
        /// </summary>
        private Coroutine _curShowWinCor = null;
        /// <summary>
        /// Pending delayed highlight. It is not nulled after a stop, except by ResetBoard.
        /// </summary>
        private Coroutine _curShowSelectCor = null;
        /// <summary>
        /// Value shown on each card position, with 0 meaning the card is not opened yet. Clicks are
        /// refused on any nonzero entry.
        /// </summary>
        private int[] _positionWithOpen = new int[12];
        /// <summary>
        /// Winning dragon id set by ShowWinResultDirect, or -1 when none is set.
        /// </summary>
        private int _iWillWinDragon = -1;
        /// <summary>
        /// True once a win result is set. Card clicks are ignored until a reset or a new turn
        /// clears it.
        /// </summary>
        private bool _bCurIsWinAndCanNotClick = false;
        /// <summary>
        /// Positions whose highlight should be shown when the next ShowSelect runs.
        /// </summary>
        private bool[] _positionWithSelectShow = new bool[12];

        /// <summary>
        /// Delay in seconds before a delayed highlight appears.
        /// </summary>
        private float _WAITE_CARD_TURN_TIME_ = 1f;
        private string _TURN_ANIMATION_NAME_ = "DragonsTurnCard";
    #endregion 

        void Update()
        {

        }

        internal void ResetState()
        {
            // Clears only the data and effects. The card animators and the win panel are left as
            // they are; ResetBoardVisuals handles those.
            ResetBoard();
        }
        /// <summary>
        /// 個玩家看到的jackpot數值
        /// </summary>
        /// <param name="value"></param>
        internal void SetJackpotValues(int[] value)
        {
            // Both the image and sprite arrays are needed, because every value is turned into a
            // sprite index.
            if (m_JackpotImgs == null || m_JackpotSpts == null)
            {
                return;
            }
            if (value == null)
            {
                return;
            }
            if (m_WinRoot != null)
            {
                m_WinRoot.SetActive(false);
            }
            // Starts a fresh round: stops the effects, clears the open and highlight state,
            // unlocks clicks, turns every card face down and restarts its light.
            ResetAllEffects();
            _positionWithSelectShow = new bool[12];
            _bCurIsWinAndCanNotClick = false;
            _positionWithOpen = new int[12];
            if (m_JackpotBtn != null)
            {
                for (int i = 0; i < m_JackpotBtn.Length; i++)
                {
                    m_JackpotBtn[i].GetComponent<Animator>().SetBool("BackDefalut", true);
                    m_JackpotBtn[i].GetComponent<Animator>().SetBool("StartTurn", false);
                    LightPlay(i);
                }
            }
            _curJackpotValue = value;
            for (int i = 0; i < m_JackpotImgs.Length; i++)
            {
                // If the value array is shorter than the images, the images past its end keep
                // their current sprite.
                if (i < value.Length)
                {
                    m_JackpotImgs[i].sprite = m_JackpotSpts[value[i]];
                }
                
            }
            // SetJackpotValues clears the opened state but does not store the values in
            // _positionWithOpen, so every card stays clickable.
            _iCurHaveBeenTurnedCard = 0;
        }

        internal void ApplyJackpotValues(int[] value)
        {
            // Same as SetJackpotValues.
            SetJackpotValues(value);
        }
        /// <summary>
        /// 打开神兽卡片
        /// </summary>
        internal void TurnCardCounted(int pos, int currnetOpenCardCount, int newValue)
        {
            // Flips a card without sound and shows matches right away; TurnCardWithSound instead
            // delays the highlight. Its light is stopped whether or not the value is new.
            if (m_JackpotImgs == null || m_JackpotBtn == null)
            {
                return;
            }
            if (pos < 0 || pos >= m_JackpotBtn.Length)
            {
                return;
            }
            if (m_WinRoot != null)
            {
                m_WinRoot.SetActive(false);
            }
            m_JackpotImgs[pos].sprite = m_JackpotSpts[newValue];
            m_JackpotBtn[pos].GetComponent<Animator>().SetBool("BackDefalut", false);
            m_JackpotBtn[pos].GetComponent<Animator>().SetBool("StartTurn", true);
            LightStop(pos);
            // A repeat call with the same value only refreshes the visuals and leaves the count
            // and highlights alone.
            if (_positionWithOpen[pos] != newValue)
            {
                // Passing -1 means count one more turn, while any other value overrides the count.
                // Example: with 3 turned, -1 gives 4, 5 gives 5, and 20 is clamped to 12.
                _iCurHaveBeenTurnedCard = currnetOpenCardCount == -1 ? ++_iCurHaveBeenTurnedCard : currnetOpenCardCount;
                _iCurHaveBeenTurnedCard = Mathf.Clamp(_iCurHaveBeenTurnedCard, 0, 12);

                _positionWithOpen[pos] = newValue;
                for (int i = 0; i < _positionWithOpen.Length && m_SelectPS != null; i++)
                {
                    // Every other open card with the same value gets its particle turned on, and
                    // so does this card. Example: if card 2 already shows value 3 and card 7 now
                    // opens as 3, both 2 and 7 light up.
                    if (i != pos && _positionWithOpen[i] == newValue)
                    {
                        if (!m_SelectPS[i].gameObject.activeSelf)
                        {
                            m_SelectPS[i].gameObject.SetActive(true);
                            m_SelectPS[i].Play();
                        }
                        if (!m_SelectPS[pos].gameObject.activeSelf)
                        {
                            m_SelectPS[pos].gameObject.SetActive(true);
                            m_SelectPS[pos].Play();
                        }
                    }
                }
            }
        }

        internal void TurnCardSetCount(int pos, int currnetOpenCardCount, int newValue)
        {
            // Same as TurnCardCounted.
            TurnCardCounted(pos, currnetOpenCardCount, newValue);
        }
        /// <summary>
        /// 開牌
        /// </summary>
        internal void TurnCardWithSound(int pos, int currnetOpenCardCount, int newValue)
        {
            if (m_JackpotImgs == null || m_JackpotBtn == null)
            {
                return;
            }
            if (pos < 0 || pos >= m_JackpotBtn.Length)
            {
                return;
            }
            if (m_WinRoot != null)
            {
                m_WinRoot.SetActive(false);
            }
            // Turning a card lifts the win click lock.
            _bCurIsWinAndCanNotClick = false;
            // Stopping the turn sound before playing it restarts the clip rather than layering a
            // second copy.
            LMMonoSingleton<SoundManager>.GetInstance().Stop(LMMonoSingleton<LocManager>.GetInstance().GetSoundPath(FiveDragonAltEvent.FIVEDRAGON_GAMBLE_TURN));
            LMMonoSingleton<SoundManager>.GetInstance().PlaySoundEffect(LMMonoSingleton<LocManager>.GetInstance().GetSoundPath(FiveDragonAltEvent.FIVEDRAGON_GAMBLE_TURN));
            // Cancels a still-waiting highlight from the previous turn and shows its marked cards
            // immediately, so an earlier match is not lost when a new card is turned within the
            // one-second delay.
            StopSelectCoroutineAndShow();

            m_JackpotImgs[pos].sprite = m_JackpotSpts[newValue];
            m_JackpotBtn[pos].GetComponent<Animator>().SetBool("BackDefalut", false);
            m_JackpotBtn[pos].GetComponent<Animator>().SetBool("StartTurn", true);
            // Unlike TurnCardCounted, this does not change the turned-card count.
            if (_positionWithOpen[pos] != newValue)
            {
                _positionWithOpen[pos] = newValue;
                for (int i = 0; i < _positionWithOpen.Length && m_SelectPS != null; i++)
                {
                    if (i != pos && _positionWithOpen[i] == newValue)
                    {
                        // Matched pairs are only marked here. Their particles appear when
                        // ShowSelectCoroutine fires after the delay.
                        _positionWithSelectShow[pos] = true;
                        _positionWithSelectShow[i] = true;
                    }
                    // Lights are refreshed for the whole board: opened cards go dark and face-down
                    // cards glow again, undoing the stop-all done at click time.
                    if (_positionWithOpen[i] != 0)
                    {
                        LightStop(i);
                    }
                    else
                    {
                        LightPlay(i);
                    }
                }
                _curShowSelectCor = StartCoroutine(ShowSelectCoroutine());
            }
        }

        internal void TurnCardRefreshSelect(int pos, int currnetOpenCardCount, int newValue)
        {
            TurnCardWithSound(pos, currnetOpenCardCount, newValue);
        }
        /// <summary>
        /// 開奬
        /// </summary>
        /// <param name="dragonID"></param>
        internal void ShowWinResultDirect(int dragonID)
        {
            // Any negative id is ignored, so -1 cannot be set as a winner through this method.
            if (dragonID < 0)
            {
                return;
            }
            if (m_WinRoot != null)
            {
                m_WinRoot.SetActive(false);
            }
            _bCurIsWinAndCanNotClick = true;
            // Each sprite is only replaced when its array exists and has an entry for this id, so
            // a missing sprite leaves the previous one in place.
            if (m_WinTitleTextImg != null && m_WinTitleTextSpt != null && dragonID < m_WinTitleTextSpt.Length)
            {
                m_WinTitleTextImg.sprite = m_WinTitleTextSpt[dragonID];
            }
            if (m_WinLeftIconImg != null && m_JackpotSpts != null && dragonID < m_JackpotSpts.Length)
            {
                m_WinLeftIconImg.sprite = m_JackpotSpts[dragonID];
            }

            // Stored for RestartSelectBlink. The panel itself stays hidden until ShowWinPanel is
            // called.
            _iWillWinDragon = dragonID;
        }

        internal void ShowWinResult(int dragonID)
        {
            // Same as ShowWinResultDirect.
            ShowWinResultDirect(dragonID);
        }

        internal void ShowWinPanel()
        {
            if (m_WinRoot != null)
            {
                m_WinRoot.SetActive(true);
            }
        }

        internal void ShowWinRoot()
        {
            // Same as ShowWinPanel.
            ShowWinPanel();
        }

        internal void ResetBoard()
        {
            // Clears every piece of round state, including the winning dragon and both coroutine
            // handles.
            ResetAllEffects();
            _positionWithSelectShow = new bool[12];
            _bCurIsWinAndCanNotClick = false;
            _positionWithOpen = new int[12];

            _curJackpotValue = null;
            _iCurHaveBeenTurnedCard = 0;
            _iWillWinDragon = -1;
            _curShowWinCor = null;
            _curShowSelectCor = null;
        }

        internal void ResetBoardVisuals()
        {
            // Turns all cards face down and restarts their lights without touching
            // _positionWithOpen. Calling RefreshButtonStates afterwards would flip opened cards
            // back.
            ResetAllEffects();
            if (m_WinRoot != null)
            {
                m_WinRoot.SetActive(false);
            }
            if (m_JackpotBtn != null)
            {
                for (int i = 0; i < m_JackpotBtn.Length; i++)
                {
                    m_JackpotBtn[i].GetComponent<Animator>().SetBool("BackDefalut", true);
                    m_JackpotBtn[i].GetComponent<Animator>().SetBool("StartTurn", false);
                    LightPlay(i);
                }
            }
        }

        internal void ResetToBackFace()
        {
            // Same as ResetBoardVisuals.
            ResetBoardVisuals();
        }

        private void ShowSelectPSClearUp()
        {
            if (m_SelectPS != null)
            {
                for (int i = 0; i < m_SelectPS.Length; i++)
                {
                    m_SelectPS[i].gameObject.SetActive(false);
                }
            }
        }

        internal void StartSelectBlink()
        {
            // Same as RestartSelectBlink.
            RestartSelectBlink();
        }

        private void ShowSelect()
        {
            // Turns on the particle for each marked position. A particle that is already active is
            // not restarted.
            if (_positionWithSelectShow != null)
            {
                for (int i = 0; i < _positionWithSelectShow.Length; i++)
                {
                    if (_positionWithSelectShow[i])
                    {
                        if (!m_SelectPS[i].gameObject.activeSelf)
                        {
                            m_SelectPS[i].gameObject.SetActive(true);
                            m_SelectPS[i].Play();
                        }
                    }
                }
            }
        }

        private IEnumerator ShowSelectCoroutine()
        {
            yield return new WaitForSeconds(_WAITE_CARD_TURN_TIME_);

            ShowSelect();
        }

        /// <summary>
        /// Clears any earlier highlights and lights, then marks every open card whose value equals
        /// the winning dragon. They appear after the usual delay.
        /// </summary>
        internal void RestartSelectBlink()
        {
            ResetAllEffects();
            _positionWithSelectShow = new bool[12];
            for (int i = 0; _positionWithOpen != null && i < _positionWithOpen.Length; i++)
            {
                if (_positionWithOpen[i] == _iWillWinDragon)
                {
                    _positionWithSelectShow[i] = true;
                }
            }
            _curShowSelectCor = StartCoroutine(ShowSelectCoroutine());
        }

        internal void RefreshButtonStates()
        {
            if (m_JackpotBtn != null)
            {
                for (int i = 0; i < m_JackpotBtn.Length; i++)
                {
                    // Rebuilds each card's animator state from _positionWithOpen alone: a 0 entry
                    // faces down and any other value shows the turned face.
                    m_JackpotBtn[i].GetComponent<Animator>().SetBool("BackDefalut", _positionWithOpen[i] == 0);
                    m_JackpotBtn[i].GetComponent<Animator>().SetBool("StartTurn", !(_positionWithOpen[i] == 0));
                }
            }
        }

        internal void SyncButtonAnimators()
        {
            // Same as RefreshButtonStates.
            RefreshButtonStates();
        }

        internal void MyStart()
        {
            if (m_JackpotBtn != null)
            {
                for (int i = 0; i < m_JackpotBtn.Length; i++)
                {
                    // The loop index is copied so each listener keeps its own position; capturing
                    // i directly would give every button the final loop value.
                    int index = i;
                    // Listeners are added on every call, so calling MyStart twice makes one click
                    // run OnJackpotBtnClick twice.
                    m_JackpotBtn[i].onClick.AddListener(() => OnJackpotBtnClick(index));
                }
            }
            if (m_WinRoot != null)
            {
                m_WinRoot.SetActive(false);
            }
            _iCurHaveBeenTurnedCard = 0;

        }

        internal void RegisterButtonClicks()
        {
            // Same as MyStart.
            MyStart();
        }

        void OnDestroy()
        {
            if (m_JackpotBtn != null)
            {
                for (int i = 0; i < m_JackpotBtn.Length; i++)
                {
                    // Removes every listener on these buttons, including any added outside this
                    // class.
                    m_JackpotBtn[i].onClick.RemoveAllListeners();
                }
            }
        }
        private void OnJackpotBtnClick(int index)
        {
            // A click is refused on a bad index, while the win lock is on, or on an already opened
            // card.
            if (m_JackpotImgs == null || index < 0 || index >= m_JackpotImgs.Length || _bCurIsWinAndCanNotClick || _positionWithOpen[index] != 0)
            {
                return;
            }
            // Asks for the next turn number. Example: with 2 cards turned, it sends 3 and the
            // index. The count only goes up when the request is accepted.
            if (UIGame17Root.GetInstance().sendDragonRewardTurn(_iCurHaveBeenTurnedCard + 1, index))
            {
                _iCurHaveBeenTurnedCard++;
                _iCurHaveBeenTurnedCard = Mathf.Clamp(_iCurHaveBeenTurnedCard, 0, 12);
                // All lights go dark while the turn is pending. TurnCardWithSound turns the lights
                // of unopened cards back on.
                for (int i = 0; i < m_LightAni.Length; i++)
                {
                    LightStop(i);
                }
            }
        }
        
        private void LightStop(int index)
        {
            // The object is only deactivated if it is active, and the debug log is written for
            // card 0 only.
            m_LightAni[index].Stop();
            if (m_LightAni[index].gameObject.activeSelf)
            {
                m_LightAni[index].gameObject.SetActive(false);
            }
            if (index == 0)
            {
                Debug.Log("---stop light " + index + name);
            }
        }

        private void LightPlay(int index)
        {
            // The animation is started before the object is activated.
            m_LightAni[index].Play(true);
            if (!m_LightAni[index].gameObject.activeSelf)
            {
                m_LightAni[index].gameObject.SetActive(true);
            }
            if (index == 0)
            {
                Debug.Log("---play light " + index + name);
            }
        }

        private void StopSelectCoroutineAndShow()
        {
            // Stops the pending delay and then runs its highlight immediately; ShowSelect reads
            // the flags as they stand at this moment.
            if (_curShowSelectCor != null)
            {
                StopCoroutine(_curShowSelectCor);
            }
            ShowSelect();
        }

        internal void ResetAllEffects()
        {
            // Only the win coroutine handle is nulled here. The select handle is stopped but kept.
            if (_curShowWinCor != null)
            {
                StopCoroutine(_curShowWinCor);
                _curShowWinCor = null;
            }
            if (_curShowSelectCor != null)
            {
                StopCoroutine(_curShowSelectCor);
            }
            for (int i = 0; i < m_LightAni.Length; i++)
            {
                LightStop(i);
            }

            // Ends with every light stopped and every highlight particle object deactivated.
            ShowSelectPSClearUp();
        }

        internal void StopAllEffects()
        {
            // Same as ResetAllEffects.
            ResetAllEffects();
        }

        void OnEnable()
        {
        }
    }
}
