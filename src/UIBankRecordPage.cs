using ClientProto;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The transaction page: asks the server for the account's bank records and lists each (date,
/// deposit, withdrawal, win/lose) as a copy of the record template.
/// </summary>
public class UIBankRecordPage : MonoBehaviour
{
    [SerializeField] GameObject m_RecordItem;

    void Awake()
    {
        LMMonoSingleton<GlobalEventNotify>.GetInstance().AddMessageListener(ENG_KEY.QUERY_TRANS_MSG, OnRecords);
    }

    void OnDestroy()
    {
        if (LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate() != null)
            LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate().RemoveMessageListener(ENG_KEY.QUERY_TRANS_MSG, OnRecords);
    }

    /// <summary>Queries all the records; from the lobby these are the lobby's bank records.</summary>
    public void ShowBankRecords(UIBankRecordPageWlClick.Source source)
    {
        CS_CMD_QUERY_TRANS_ALL packet = new CS_CMD_QUERY_TRANS_ALL { cmd = (int)CommandCode.CMD_QUERY_TRANS_ALL };
        MessageHub.Send(JsonUtility.ToJson(packet), false);
    }

    void OnRecords(int code, object data)
    {
        SC_CMD_QUERY_TRANS_ALL reply = ((TransactionQueryHolder)data).QueryTransAll;
        if (!reply.body.result)
            return;
        Transform list = m_RecordItem.transform.parent;
        for (int i = list.childCount - 1; i >= 0; i--)
        {
            if (list.GetChild(i).gameObject != m_RecordItem)
                Destroy(list.GetChild(i).gameObject);
        }
        foreach (transAllInfo info in reply.body.info)
        {
            GameObject item = Instantiate(m_RecordItem, list);
            item.transform.Find("Date").GetComponent<Text>().text = info.transdate;
            item.transform.Find("Deposit").GetComponent<Text>().text = info.dep;
            item.transform.Find("Withdraw").GetComponent<Text>().text = info.wd;
            item.transform.Find("WinLose").GetComponent<Text>().text = info.wl;
            item.SetActive(true);
        }
    }
}
