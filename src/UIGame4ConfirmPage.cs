using TexaspokerProto;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Game 4's bet or raise page: it keeps the notice it was opened for and shows the amounts it allows.</summary>
public class UIGame4ConfirmPage : MonoBehaviour
{
    [SerializeField]
    private Text mLeastText = null;
    [SerializeField]
    private Text mMostText = null;

    /* BetButton or RaiseButton */
    private string mOperName = null;
    private SC_SUBS_NOTICE_BET mNoticeBet = null;

    /** The least is the turn's highest stake plus the least raise; the most is the all-in amount. **/
    public void SetConfirmData(string name, SC_SUBS_NOTICE_BET notice)
    {
        mOperName = name;
        mNoticeBet = notice;
        mLeastText.text = MoneyFormatter.getShortMoneyStr(notice.iCurTurnMaxJetton + notice.iRaiseLeast);
        mMostText.text = MoneyFormatter.getShortMoneyStr(notice.iAllInMost);
    }
}
