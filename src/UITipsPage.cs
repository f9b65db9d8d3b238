/*
 * The text is set at once, and a coroutine waits the given seconds, then closes the tips page
 * through UIManager, which destroys it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The tips page: shows a short text and closes itself after the seconds given.</summary>
public class UITipsPage : MonoBehaviour
{
    [SerializeField] Text m_Text;

    Coroutine mClose;

    public void cfb(string msg, float seconds)
    {
        m_Text.text = msg;
        // Stopping the earlier wait makes a repeated call close the page a full wait after the
        // latest text.
        if (mClose != null)
        {
            StopCoroutine(mClose);
        }
        mClose = StartCoroutine(CloseAfter(seconds));
    }

    public void SetTips(string msg, float seconds) { cfb(msg, seconds); }
    public void ShowMessageWithAutoClose(string msg, float seconds) { cfb(msg, seconds); }
    public void Reset(string msg, float seconds) { cfb(msg, seconds); }

    IEnumerator CloseAfter(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        mClose = null;
        UIManager.baq(UIManager.zv());
    }
}
