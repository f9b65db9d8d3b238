using UnityEngine;
using UnityEngine.UI;
using DominoProto;

namespace Game5
{
    /// <summary>
    /// The bet or raise page (name BetButton or RaiseButton): shows the range the notice allows, from
    /// the least raise to the most the player can put in.
    /// </summary>
    public class UIGame5ConfirmPage : MonoBehaviour
    {
        [SerializeField]
        Text mMinText;

        [SerializeField]
        Text mMaxText;

        public void refreshStepNums(string name, SC_SUBS_NOTICE_BET noticeBet)
        {
            mMinText.text = MoneyFormatter.ReduceMoneySimpleConvert_Game(noticeBet.iRaiseLeast);
            mMaxText.text = MoneyFormatter.ReduceMoneySimpleConvert_Game(noticeBet.iAllInMost);
        }
    }
}
