/*
 * Implements a drag-to-peek card on a Unity UI canvas: a card graphic and its thumb, finger and
 * hand overlays move together as one rigid group while the pointer drags. OnBeginDrag records
 * where the drag started, and OnDrag offsets every part from a base pose by a damped, clamped
 * pointer delta. OnEndDrag sets a flag that FixedUpdate reads each physics step to ease the parts
 * back toward either the start pose or the back pose. The boolean fields are shared state across
 * these callbacks. Calling them out of order (dragging before a begin) uses a stale drag origin.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIGame5DragCard : MonoBehaviour, IDragHandler, IEndDragHandler, IBeginDragHandler
{
    [SerializeField]
    private GameObject mCardGo;
    [SerializeField]
    private GameObject mHandGo;
    [SerializeField]
    private GameObject mThumbGo;
    [SerializeField]
    private GameObject mFingerGo;
    [SerializeField]
    private Transform mHandStartTf;
    [SerializeField]
    private Transform mThumbStartTf;
    [SerializeField]
    private RectTransform mFingerStartRtf;
    /// <summary>
    /// Card target positions: the back pose is used once a drag ends at the threshold or
    /// ResetToBackPosition runs, and the start pose otherwise.
    /// </summary>
    public Vector2 mDragBackPtn = new Vector2(220, 5);
    public Vector2 mDragStartPtn = new Vector2(0, 5);
    public Vector2 mHandBackPtn = new Vector2(197, -200);
    public Vector2 mThumbBackPtn = new Vector2(197, -200);
    public Vector2 mFingerBackPtn = new Vector2(166, -83);
    public delegate void ClickCallback();
    public ClickCallback mOnClick;
    /// <summary>
    /// Per-second lerp rate used by FixedUpdate; multiplied by the step time to get the fraction of
    /// the remaining gap closed each step.
    /// </summary>
    public float mBackSpeed = 10;
    public float mDeviation = 0.02f;
    public float mFarthestDistance = 200;
    /// <summary>
    /// While false, OnDrag and the end-drag handlers do nothing, so the group cannot be dragged.
    /// </summary>
    private bool mIsDragCard = true;
    /// <summary>
    /// Picks which pose FixedUpdate eases toward: true for the start pose, false for the back pose.
    /// </summary>
    private bool mIsBackStart = true;
    /// <summary>
    /// When true, FixedUpdate keeps easing the parts toward their target until the card's x is
    /// within 0.1 of it.
    /// </summary>
    private bool mIsDragBack;
    /// <summary>
    /// Picks the base pose that OnDrag adds the pointer offset to.
    /// </summary>
    private bool mIsCardBack;
    /// <summary>
    /// True between a begin and an end of drag; click handlers return early while it is set.
    /// </summary>
    private bool mIsDragNow;
    public float mMoveModulus = 20f;

    /// <summary>
    /// Raw pointer delta from the last applied OnDrag frame, in the parent's local space.
    /// </summary>
    private Vector2 moveOffset = new Vector2(0, 0);
    /// <summary>
    /// Drag origin in the parent RectTransform's local space; the per-frame delta is measured from
    /// it.
    /// </summary>
    private Vector2 mMoucePtn = new Vector2(0, 0);


    /// <summary>
    /// Puts every part back at its start pose and re-enables dragging. mIsDragBack is set true so
    /// FixedUpdate snaps on its next step, because the card is already within 0.1 of its target.
    /// </summary>
    public void ResetToStartPosition()
    {
        mIsDragCard = true;
        mIsDragBack = true;
        mIsCardBack = false;
        mIsBackStart = true;
        mCardGo.transform.GetComponent<RectTransform>().anchoredPosition = mDragStartPtn;
        mThumbGo.transform.GetComponent<RectTransform>().anchoredPosition = mThumbStartTf.GetComponent<RectTransform>().anchoredPosition;
        if (mFingerGo != null && mFingerStartRtf != null)
        {
            mFingerGo.transform.GetComponent<RectTransform>().anchoredPosition = mFingerStartRtf.anchoredPosition;
        }
        mHandGo.transform.GetComponent<RectTransform>().anchoredPosition = mHandStartTf.GetComponent<RectTransform>().anchoredPosition;
        // Plays the peep-card sound effect, looked up through the localisation manager by battle
        // event.
        SoundManager.GetInstance().PlaySe(LocManager.GetInstance().GetBattleKey(DominoEvent.DOMINO_PEEP_CARD));
    }

    /// <summary>
    /// Locks the group at its back pose: dragging is disabled, any running ease is stopped and the
    /// click guard is cleared.
    /// </summary>
    public void ResetToBackPosition()
    {
        mIsDragCard = false;
        mIsDragBack = false;
        mIsCardBack = true;
        mIsDragNow = false;
        // The card is placed through localPosition, while the other parts use anchoredPosition.
        mCardGo.transform.GetComponent<RectTransform>().localPosition = mDragBackPtn;
        mThumbGo.transform.GetComponent<RectTransform>().anchoredPosition = mThumbBackPtn;
        if (mFingerGo != null)
        {
            mFingerGo.transform.GetComponent<RectTransform>().anchoredPosition = mFingerBackPtn;
        }
        mHandGo.transform.GetComponent<RectTransform>().anchoredPosition = mHandBackPtn;
    }

    void OnDestroy()
    {
    }
    /// <summary>
    /// Debug shortcut: the R key restores the start pose every frame it is pressed.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            ResetToStartPosition();
        }
    }

    void OnDisable()
    {
    }

    /// <summary>
    /// Each call adds one more listener. Binding twice without ClearClickListeners makes the
    /// callback run twice per click, and mOnClick must be non-null before a click arrives.
    /// </summary>
    public void BindClickCallback(ClickCallback onClick1)
    {
        mOnClick = onClick1;
        transform.GetComponent<Button>().onClick.AddListener(OnButtonClick);
    }

    /// <summary>
    /// Starts a drag by clearing the last delta and recording the pointer in the parent's local
    /// space as the new origin.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        // Events are filtered by matching the dragged object's name, so any object with the same
        // name also passes.
        if (eventData.pointerDrag.name != gameObject.name)
        {
            return;
        }
        moveOffset = Vector2.zero;
        mIsDragNow = true;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.parent.gameObject.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out mMoucePtn);
    }

    void OnEnable()
    {

    }

    public void ResetCardsToStart()
    {
        mIsDragCard = true;
        mIsDragBack = true;
        mIsCardBack = false;
        mIsBackStart = true;
        mCardGo.transform.GetComponent<RectTransform>().anchoredPosition = mDragStartPtn;
        mThumbGo.transform.GetComponent<RectTransform>().anchoredPosition = mThumbStartTf.GetComponent<RectTransform>().anchoredPosition;
        if (mFingerGo != null && mFingerStartRtf != null)
        {
            mFingerGo.transform.GetComponent<RectTransform>().anchoredPosition = mFingerStartRtf.anchoredPosition;
        }
        mHandGo.transform.GetComponent<RectTransform>().anchoredPosition = mHandStartTf.GetComponent<RectTransform>().anchoredPosition;
        SoundManager.GetInstance().PlaySe(LocManager.GetInstance().GetBattleKey(DominoEvent.DOMINO_PEEP_CARD));
    }

    /// <summary>
    /// Same guard as OnButtonClick. It lets a caller fire the callback directly, and a click that
    /// lands during a drag is dropped.
    /// </summary>
    public void InvokeClickIfNotDragging()
    {
        if (mIsDragNow)
        {
            return;
        }
        mOnClick();
    }

    public void OnButtonClick()
    {
        if (mIsDragNow)
        {
            return;
        }
        mOnClick();
    }

    /// <summary>
    /// Public copy of OnBeginDrag, so another handler can forward its drag events here.
    /// </summary>
    public void BeginDragCard(PointerEventData eventData)
    {
        if (eventData.pointerDrag.name != gameObject.name)
        {
            return;
        }
        moveOffset = Vector2.zero;
        mIsDragNow = true;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.parent.gameObject.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out mMoucePtn);
    }

    /// <summary>
    /// Public copy of OnEndDrag, for forwarded events.
    /// </summary>
    public void EndDragCard(PointerEventData eventData)//结束拖拽(按住鼠标左键的情况下，拖完了，恢复原位)
    {
        if (eventData.pointerDrag.name != gameObject.name)
        {
            return;
        }
        if (mIsDragCard)
        {
            mIsDragBack = true;
            moveOffset = Vector2.zero;
            // With the default start point (0,5), the card's x reaches 65 only when the OnDrag
            // clamp engaged. Ending there flips the group to the back pose for both the ease and
            // later drags.
            if (Mathf.Abs(mCardGo.transform.GetComponent<RectTransform>().anchoredPosition.y) == 60
                || Mathf.Abs(mCardGo.transform.GetComponent<RectTransform>().anchoredPosition.x) == 65)
            {
                mIsCardBack = true;
                mIsBackStart = false;
            }
        }
        mIsDragNow = false;
    }

    /// <summary>
    /// Ends a drag. When dragging is enabled it hands the group to FixedUpdate's ease, and the
    /// click guard is always cleared.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)//结束拖拽(按住鼠标左键的情况下，拖完了，恢复原位)
    {
        if (eventData.pointerDrag.name != gameObject.name)
        {
            return;
        }
        if (mIsDragCard)
        {
            mIsDragBack = true;
            moveOffset = Vector2.zero;
            if (Mathf.Abs(mCardGo.transform.GetComponent<RectTransform>().anchoredPosition.y) == 60
                || Mathf.Abs(mCardGo.transform.GetComponent<RectTransform>().anchoredPosition.x) == 65)
            {
                mIsCardBack = true;
                mIsBackStart = false;
            }
        }
        mIsDragNow = false;
    }

    /// <summary>
    /// Eases the group toward its target pose. In FixedUpdate, Time.deltaTime is the fixed step, so
    /// with a 0.02 s step and mBackSpeed 10 each step closes 20% of the gap: a 220 gap becomes 176.
    /// </summary>
    void FixedUpdate()
    {
        if (mIsDragBack)
        {
            Vector3 mCardResultPtn = mIsBackStart ? mDragStartPtn : mDragBackPtn;
            Vector3 mHandResultPtn = mIsBackStart ? mHandStartTf.transform.GetComponent<RectTransform>().anchoredPosition : mHandBackPtn;
            Vector3 mThumbResultPtn = mIsBackStart ? mThumbStartTf.transform.GetComponent<RectTransform>().anchoredPosition : mThumbBackPtn;
            // Finger target stays (1,1,1) when mFingerStartRtf is null, and the finger then eases
            // toward that point if mFingerGo exists.
            Vector3 mFingerResultPtn = Vector3.one;
            if (mFingerStartRtf != null)
            {
                mFingerResultPtn = mIsBackStart ? mFingerStartRtf.anchoredPosition : mFingerBackPtn;
            }
            // Only the card's x is checked. Once it is within 0.1, every part is placed exactly on
            // its target and the ease stops, which ends the otherwise endless approach of Lerp.
            if (Mathf.Abs(mCardGo.transform.localPosition.x - mCardResultPtn.x) <= 0.1f)
            {
                mCardGo.transform.GetComponent<RectTransform>().localPosition = mCardResultPtn;
                mHandGo.transform.GetComponent<RectTransform>().anchoredPosition = mHandResultPtn;
                mThumbGo.transform.GetComponent<RectTransform>().anchoredPosition = mThumbResultPtn;
                if (mFingerGo != null)
                {
                    mFingerGo.transform.GetComponent<RectTransform>().anchoredPosition = mFingerResultPtn;
                }
                mIsDragBack = false;
            }
            // The lerp still runs on the snapping step, but by then each part already sits on its
            // target.
            mCardGo.transform.GetComponent<RectTransform>().anchoredPosition = Vector2.Lerp(mCardGo.transform.GetComponent<RectTransform>().anchoredPosition, mCardResultPtn, mBackSpeed * Time.deltaTime);
            mThumbGo.transform.GetComponent<RectTransform>().anchoredPosition = Vector2.Lerp(mThumbGo.transform.GetComponent<RectTransform>().anchoredPosition, mThumbResultPtn, mBackSpeed * Time.deltaTime);
            if (mFingerGo != null)
            {
                mFingerGo.transform.GetComponent<RectTransform>().anchoredPosition = Vector2.Lerp(mFingerGo.transform.GetComponent<RectTransform>().anchoredPosition, mFingerResultPtn, mBackSpeed * Time.deltaTime);
            }
            mHandGo.transform.GetComponent<RectTransform>().anchoredPosition = Vector2.Lerp(mHandGo.transform.GetComponent<RectTransform>().anchoredPosition, mHandResultPtn, mBackSpeed * Time.deltaTime);
        }
    }

    /// <summary>
    /// Removes every listener on the Button, including any added outside this class.
    /// </summary>
    public void ClearClickListeners()
    {
        gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
    }

    /// <summary>
    /// Same as BindClickCallback: it adds another listener on each call.
    /// </summary>
    public void SetClickCallback(ClickCallback a)
    {
        mOnClick = a;
        transform.GetComponent<Button>().onClick.AddListener(OnButtonClick);
    }

    /// <summary>
    /// Forwards to OnDrag for callers that relay pointer events.
    /// </summary>
    public void UpdateDragPosition(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    /// <summary>
    /// Moves the whole group by a damped pointer offset from the pose chosen by mIsCardBack.
    /// Starting a drag cancels any ease still running.
    /// </summary>
    public void OnDrag(PointerEventData eventData)//拖动
    {
        if (eventData.pointerDrag.name != gameObject.name)
        {
            return;
        }
        if (mIsDragCard)
        {
            mIsDragBack = false;
            Vector2 nowPointPos = new Vector2();
            if (RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.parent.gameObject.GetComponent<RectTransform>(), eventData.position, eventData.enterEventCamera, out nowPointPos))
            {
                // Raw delta of the pointer from the drag origin, in the parent's local space.
                Vector2 ptn = nowPointPos - mMoucePtn;


                Vector2 ptn3 = Vector2.zero;
                Vector2 ptn4 = Vector2.zero;
                Vector2 ptn5 = Vector2.zero;
                Vector2 ptn6 = Vector2.zero;
                // True when the pointer moved left or up relative to the last applied delta
                // (moveOffset), as opposed to right and down.
                if (ptn.x - moveOffset.x <= 0 || ptn.y - moveOffset.y >= 0)
                {
                    // The offset length becomes sqrt(length × mMoveModulus), which gives
                    // diminishing motion. With modulus 20, a delta of 80 moves 40, and a delta of
                    // 500 moves 100 before each axis is clamped to ±65.
                    ptn = ptn.normalized * Mathf.Sqrt(Mathf.Abs(Vector2.Distance(new Vector2(ptn.x, ptn.y), Vector2.zero)) * mMoveModulus);
                    ptn.x = Mathf.Clamp(ptn.x, -65, 65);
                    ptn.y = Mathf.Clamp(ptn.y, -65, 65);

                    ptn3 = mCardGo.transform.GetComponent<RectTransform>().anchoredPosition;
                    ptn4 = mThumbGo.transform.GetComponent<RectTransform>().anchoredPosition;
                    if (mFingerGo != null)
                    {
                        ptn5 = mFingerGo.transform.GetComponent<RectTransform>().anchoredPosition;
                    }
                    ptn6 = mHandGo.transform.GetComponent<RectTransform>().anchoredPosition;

                    // While the card already sits left of -10 and above 15, the parts hold still.
                    // The origin is then shifted so that the pointer minus the last delta becomes
                    // the new origin, and dragging back resumes from where the card stopped.
                    if (ptn3.x < -10 && ptn3.y > 15)
                    {
                        ptn3 = mCardGo.transform.GetComponent<RectTransform>().anchoredPosition;
                        ptn4 = mThumbGo.transform.GetComponent<RectTransform>().anchoredPosition;
                        if (mFingerGo != null)
                        {
                            ptn5 = mFingerGo.transform.GetComponent<RectTransform>().anchoredPosition;
                        }
                        ptn6 = mHandGo.transform.GetComponent<RectTransform>().anchoredPosition;
                        mMoucePtn = nowPointPos - moveOffset;
                    }
                    else
                    {
                        // Every part gets the same offset added to its own base pose, so the group
                        // keeps its shape.
                        ptn3 = mIsCardBack ? mDragBackPtn + ptn : mDragStartPtn + ptn;
                        ptn4 = ptn + (mIsCardBack ? mThumbBackPtn : mThumbStartTf.GetComponent<RectTransform>().anchoredPosition);
                        if (mFingerStartRtf != null)
                        {
                            ptn5 = ptn + (mIsCardBack ? mFingerBackPtn : mFingerStartRtf.anchoredPosition);
                        }
                        ptn6 = ptn + (mIsCardBack ? mHandBackPtn : mHandStartTf.GetComponent<RectTransform>().anchoredPosition);
                        // Remembers this frame's raw delta for the direction test on the next
                        // frame.
                        moveOffset = nowPointPos - mMoucePtn;

                    }


                }
                else
                {
                    ptn = ptn.normalized * Mathf.Sqrt(Mathf.Abs(Vector2.Distance(new Vector2(ptn.x, ptn.y), Vector2.zero)) * mMoveModulus);
                    ptn.x = Mathf.Clamp(ptn.x, -65, 65);
                    ptn.y = Mathf.Clamp(ptn.y, -65, 65);
                    ptn3 = mIsCardBack ? mDragBackPtn + ptn : mDragStartPtn + ptn;
                    ptn4 = ptn + (mIsCardBack ? mThumbBackPtn : mThumbStartTf.GetComponent<RectTransform>().anchoredPosition);
                    if (mFingerStartRtf != null)
                    {
                        ptn5 = ptn + (mIsCardBack ? mFingerBackPtn : mFingerStartRtf.anchoredPosition);
                    }
                    ptn6 = ptn + (mIsCardBack ? mHandBackPtn : mHandStartTf.GetComponent<RectTransform>().anchoredPosition);
                    moveOffset = nowPointPos - mMoucePtn;
                }
                mCardGo.transform.GetComponent<RectTransform>().anchoredPosition = ptn3;
                mThumbGo.transform.GetComponent<RectTransform>().anchoredPosition = ptn4;
                if (mFingerGo != null)
                {
                    mFingerGo.transform.GetComponent<RectTransform>().anchoredPosition = ptn5;
                }
                mHandGo.transform.GetComponent<RectTransform>().anchoredPosition = ptn6;

                // Same threshold as the end-drag handlers. mIsDragBack was already cleared above.
                if (Mathf.Abs(mCardGo.transform.GetComponent<RectTransform>().anchoredPosition.y) == 60
                    || Mathf.Abs(mCardGo.transform.GetComponent<RectTransform>().anchoredPosition.x) == 65)
                {
                    mIsDragBack = false;
                }
            }
        }
    }

    /// <summary>
    /// Alias of ResetToBackPosition.
    /// </summary>
    public void ReturnCardsToBack()
    {
        ResetToBackPosition();
    }

    /// <summary>
    /// Same as ClearClickListeners.
    /// </summary>
    public void RemoveAllClickListeners()
    {
        gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
    }

    void Start()
    {
    }
}
