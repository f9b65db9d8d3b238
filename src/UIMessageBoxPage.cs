using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The message box page: a title, a message and the buttons its box type shows. A button calls the
/// handler back with its choice; the handler decides whether the box closes.
/// </summary>
public class UIMessageBoxPage : MonoBehaviour
{
    [SerializeField] Text m_Title;
    [SerializeField] Text m_Message;
    [SerializeField] Button m_OkButton;
    [SerializeField] Button m_CancelButton;

    DialogResultHandler mHandler;

    void Awake()
    {
        m_OkButton.onClick.AddListener(() => Answer(DialogResultChoice.OK));
        m_CancelButton.onClick.AddListener(() => Answer(DialogResultChoice.CANCEL));
    }

    public void cdc(MessageBoxType type, string title, string msg, DialogResultHandler handler)
    {
        m_Title.text = title;
        m_Message.text = msg;
        mHandler = handler;
        // The OK-only boxes have no cancel button; the two-button boxes have both.
        m_CancelButton.gameObject.SetActive(type == MessageBoxType.enMessageBoxType_OK_CACNEL || type == MessageBoxType.enMessageBoxType_READ_CLOSE);
    }

    public void Initialize(MessageBoxType type, string title, string msg, DialogResultHandler handler)
    {
        cdc(type, title, msg, handler);
    }

    void Answer(DialogResultChoice choice)
    {
        if (mHandler != null)
        {
            mHandler(choice);
        }
    }
}
