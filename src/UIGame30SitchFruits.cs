using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The five cards of the joker poker table (both layouts): shuffled faces for a moment, then the
/// cards dealt, in the table's card sprites.
/// </summary>
public class UIGame30SitchFruits : MonoBehaviour
{
    static UIGame30SitchFruits mInstance;

    /// <summary>The card faces, five per layout.</summary>
    [SerializeField]
    Image[] mPokers;

    public static UIGame30SitchFruits GetInstance() { return mInstance; }
    public static UIGame30SitchFruits Instance() { return GetInstance(); }

    void Awake()
    {
        mInstance = this;
    }

    void OnDestroy()
    {
        if (mInstance == this)
            mInstance = null;
    }

    /// <summary>Shuffles the faces for half a second, then shows the cards.</summary>
    public void StartRandom(int[] cards)
    {
        StopAllCoroutines();
        StartCoroutine(RandomRoutine(cards));
    }

    IEnumerator RandomRoutine(int[] cards)
    {
        for (int step = 0; step < 10; step++)
        {
            foreach (Image poker in mPokers)
                poker.sprite = UIGame30Root.GetInstance().bigCard[Random.Range(1, 54)];
            yield return new WaitForSeconds(0.05f);
        }
        LoadAndShowCard(cards);
    }

    /// <summary>Shows the cards (codes) at once, card i in slot i of each layout.</summary>
    public void LoadAndShowCard(int[] cards)
    {
        for (int i = 0; i < mPokers.Length; i++)
            mPokers[i].sprite = UIGame30Root.GetInstance().GetBigCard(cards[i % 5]);
    }

    /// <summary>Shows no hand: every slot shows the first card sprite, the back.</summary>
    public void LoadAndShowPoker()
    {
        foreach (Image poker in mPokers)
            poker.sprite = UIGame30Root.GetInstance().bigCard[0];
    }

    public void UIStopAllCoroutines()
    {
        StopAllCoroutines();
    }

    public void ResetState()
    {
        StopAllCoroutines();
        LoadAndShowPoker();
    }
}
