using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The table's own types: states, the player, click handlers, tween states and routines.</summary>
public partial class UIGame30Root : MonoBehaviour
{
    public enum GameState
    {
        GameEnd,
        Gaming,
    }

    /// <summary>The seated player or a spectator. Normal is the seated player, as the other layout names it.</summary>
    public enum PlayerState
    {
        mePlayer,
        meAudience,
        Normal = mePlayer,
    }

    /// <summary>selfmode is the seated player, as the horizontal layout's restore names it.</summary>
    public static class gameMode
    {
        public const PlayerState selfmode = PlayerState.mePlayer;
    }

    public delegate void PotChangeListener(long value);

    /// <summary>The player at the table, as the gamble page reads it.</summary>
    public class PlayerInfo
    {
        public string playerName;
        public long playerMoney;
        public string icon;
        /// <summary>The gamble slots the last win offered.</summary>
        public List<int> allocatedGambles = new List<int>();
    }

    private PlayerInfo myPlayer = new PlayerInfo();
    private List<int> betArry = new List<int>();
    private int myOdds;
    /// <summary>The pay table's multipliers, one per hand type from 1.</summary>
    private int[] Ratio = new int[0];
    private int curRoomType;
    /// <summary>The indexes (0-4) of the cards held for the draw.</summary>
    private List<int> myCard = new List<int>();
    private List<int> sendCard = new List<int>();
    private bool mCardR;
    private PlayerState state;
    /// <summary>With this on, the music stops while a win clip plays.</summary>
    private bool IsPlayBGEffectSound;

    /// <summary>One card of the horizontal layout: the card toggles its hold, and so does its button.</summary>
    class CardClickHandler2
    {
        public UIGame30Root root;
        public int num;
        public void OnCardClick() { root.ToggleHold(num, root.fiveHold); }
        public void OnCardClickAgain() { OnCardClick(); }
    }

    /// <summary>One card of the vertical layout.</summary>
    class FiveHoldClickHandler
    {
        public UIGame30Root root;
        public int num;
        public void OnHoldClick() { root.ToggleHold(num, root.fiveHoldS); }
        public void OnHoldButtonClick() { OnHoldClick(); }
    }

    /// <summary>One bet of the bet lists (horizontal and vertical item): picks that bet.</summary>
    class BetClickHandler
    {
        public UIGame30Root root;
        public int num;
        public void HandleHold() { root.ChooseOdds(num); }
        public void HandleRelease() { HandleHold(); }
    }

    /// <summary>A Text tweened from one amount to another, written in the chosen form at each step.</summary>
    class PotTweenState
    {
        public bool zeroPadded;
        public bool formatMoney;
        public Text label;
        public PotChangeListener onUpdated;
        public long targetValue;
        public bool showSign;
        public UIGame30Root root;

        public void SetDisplayedValue(float value)
        {
            root.SetMoneyText((long)value, label, formatMoney, zeroPadded, null);
            if (onUpdated != null)
                onUpdated((long)value);
        }

        public void RefreshPotText()
        {
            SetDisplayedValue(targetValue);
        }
    }

    /// <summary>The Text a count jump writes, with its start and end amounts.</summary>
    class CountJumpState
    {
        public long targetValue;
        public Text label;
        public bool formatMoney;
        public bool zeroPadded;
        public UIGame30Root root;
        public long startValue;
    }

    /// <summary>
    /// The tween of a count jump: its value is the seconds gone. Frame k moves digit position k (units
    /// first), frameTimes[k] * 100 steps of 10^k, one step each hundredth of a second.
    /// </summary>
    class CountJumpTweenState
    {
        public CountJumpState state7;
        public List<float> frameTimes;
        public float restoreValue;

        public void ApplyStep(float seconds)
        {
            long moved = 0;
            long unit = 1;
            foreach (float frame in frameTimes)
            {
                float part = Mathf.Min(seconds, frame);
                moved += Mathf.RoundToInt(part * 100f) * unit;
                seconds -= part;
                unit *= 10;
            }
            long value = state7.startValue < state7.targetValue ? state7.startValue + moved : state7.startValue - moved;
            state7.root.SetMoneyText(value, state7.label, state7.formatMoney, state7.zeroPadded, null);
        }

        public void OnJumpComplete()
        {
            state7.root.SetMoneyText(state7.targetValue, state7.label, state7.formatMoney, state7.zeroPadded, null);
        }
    }

    /// <summary>A routine object: MoveNext runs the body that Run gives.</summary>
    abstract class Routine : IEnumerator
    {
        IEnumerator mBody;
        public object Current { get { return mBody == null ? null : mBody.Current; } }
        public bool MoveNext()
        {
            if (mBody == null)
                mBody = Run();
            return mBody.MoveNext();
        }
        public void Reset() { mBody = null; }
        protected abstract IEnumerator Run();
    }

    /// <summary>Shows a hold reply: the drawn cards, then the win or the end of the round.</summary>
    class BigPrizeCoroutine : Routine
    {
        public JokerPokerProto.SC_SUBS_HOLD_CARD result;
        public UIGame30Root root;
        protected override IEnumerator Run() { return root.ShowHoldResult(result); }
    }

    /// <summary>Ends a round after a short look at the cards; maskVisible keeps the table masked.</summary>
    class SettleEnumerator : Routine
    {
        public bool maskVisible;
        public UIGame30Root root;
        protected override IEnumerator Run() { return root.Settle(maskVisible); }
    }

    class StopTextRoutine2 : SettleEnumerator
    {
    }

    /// <summary>Shows the cards num, after the card backs when showCardBack is set.</summary>
    class ChangeCardRoutine2 : Routine
    {
        public bool showCardBack;
        public int[] num;
        public UIGame30Root root;
        protected override IEnumerator Run() { return root.ChangeCards(showCardBack, num); }
    }

    class DealEnumerator : ChangeCardRoutine2
    {
    }
}
