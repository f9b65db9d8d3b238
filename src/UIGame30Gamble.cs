using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The joker poker table's gamble: the win at stake and face-down cards to pick one from. A pick is
/// sent to the server (GAMBLE_SELECT); its reply turns the card and shows the new win. The table
/// closes the page on the server's close.
/// </summary>
public class UIGame30Gamble : MonoBehaviour
{
    [SerializeField]
    Text mWinText;
    /// <summary>The cards to pick from, each with its face image "poker".</summary>
    [SerializeField]
    Button[] mPicks;

    void Awake()
    {
        for (int i = 0; i < mPicks.Length; i++)
        {
            int index = i;
            mPicks[i].onClick.AddListener(delegate () { Select(index); });
        }
    }

    /// <summary>Shows the stake; only the seated player may pick.</summary>
    public void InitGamble(JokerPokerProto.SC_SUBS_GAMBLE_SELECT_START msg, UIGame30Root.PlayerInfo player, UIGame30Root.PlayerState state)
    {
        mWinText.text = MoneyFormatter.Format(msg.iWinScore);
        foreach (Button pick in mPicks)
            pick.interactable = state == UIGame30Root.PlayerState.mePlayer;
    }

    public void DialoginitGamble(JokerPokerProto.SC_SUBS_GAMBLE_SELECT_START msg, UIGame30Root.PlayerInfo player, UIGame30Root.PlayerState state)
    {
        InitGamble(msg, player, state);
    }

    /// <summary>The gamble again after a reconnect, from the scene the table kept.</summary>
    public void StartGamble(string sceneInfo, UIGame30Root.PlayerInfo player)
    {
        InitGamble(JsonUtility.FromJson<JokerPokerProto.SC_SUBS_GAMBLE_SELECT_START>(sceneInfo), player, UIGame30Root.PlayerState.mePlayer);
    }

    void Select(int index)
    {
        foreach (Button pick in mPicks)
            pick.interactable = false;
        string json = JsonUtility.ToJson(new JokerPokerProto.CS_SUBS_GAMBLE_SELECT { selectIndex = index });
        UIManager.Request(CommandCode.CMD_GAME_MESSAGE, "30", (int)GameRoomSubscription.SUBS_GAMBLE_SELECT, json);
    }

    public void ShowSelect(JokerPokerProto.SC_SUBS_GAMBLE_SELECT msg)
    {
        mPicks[msg.selectIndex].transform.Find("poker").GetComponent<Image>().sprite = UIGame30Root.GetInstance().GetBigCard(msg.card);
        mWinText.text = MoneyFormatter.Format(msg.iWinScore);
    }
}
