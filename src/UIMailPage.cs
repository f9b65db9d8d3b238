using ClientProto;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The mail page: asks the server for the inbox and lists every letter (title, date and text) as a
/// copy of the letter template.
/// </summary>
public class UIMailPage : MonoBehaviour
{
    [SerializeField] GameObject m_LetterItem;

    void Awake()
    {
        LMMonoSingleton<GlobalEventNotify>.GetInstance().AddMessageListener(ENG_KEY.MAILBOX, OnMailBox);
    }

    void OnDestroy()
    {
        if (LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate() != null)
            LMMonoSingleton<GlobalEventNotify>.GetInstanceWithoutCreate().RemoveMessageListener(ENG_KEY.MAILBOX, OnMailBox);
    }

    /// <summary>Queries the inbox; the reply lists all its letters.</summary>
    public void ShowMailDetailWithAllLetter()
    {
        CS_CMD_QUERY_MAILBOX packet = new CS_CMD_QUERY_MAILBOX
        {
            cmd = (int)CommandCode.CMD_QUERY_MAILBOX,
            body = new CS_CMD_QUERY_MAILBOX_body { isInBox = true },
        };
        MessageHub.Send(JsonUtility.ToJson(packet), false);
    }

    void OnMailBox(int code, object data)
    {
        Transform list = m_LetterItem.transform.parent;
        for (int i = list.childCount - 1; i >= 0; i--)
        {
            if (list.GetChild(i).gameObject != m_LetterItem)
                Destroy(list.GetChild(i).gameObject);
        }
        MailItem[] mails = ((SC_CMD_QUERY_MAILBOX)data).body.mailList;
        foreach (MailItem mail in mails)
        {
            GameObject item = Instantiate(m_LetterItem, list);
            item.name = mail.mailid;
            item.transform.Find("Title").GetComponent<Text>().text = mail.title;
            item.transform.Find("Date").GetComponent<Text>().text = mail.date;
            item.transform.Find("Information").GetComponent<Text>().text = mail.information;
            item.SetActive(true);
        }
    }
}
