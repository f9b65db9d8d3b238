/*
 * Drags a card face across a bounded area so the player can peek under it, then eases it to a rest
 * position. OnBeginDrag records where the pointer starts. OnDrag places the card at an anchor plus
 * a damped offset, and OnEndDrag decides whether the card moved far enough to count as opened.
 * FixedUpdate then eases it back to the start anchor or on to the end anchor. The Handle methods
 * forward to these handlers so other objects can relay events, and the shared boolean flags carry
 * the state between calls. Clicks call onClick, which needs a double click until the card is
 * opened.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
/// <summary>
/// 拖动翻开牌时
/// 牌面运动的逻辑处理
/// </summary>
public class UIPointDragCard : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerClickHandler
{
    [SerializeField] private GameObject mCardGo;   //拖动移动的牌的物体
    [SerializeField] private Transform m_CardStartTf;     //牌的起始位置
    [SerializeField] private Transform m_CardEndTf;       //牌的结束位置
    [SerializeField] private float m_CardMoveMultiple;    //参数影响牌面的运动速度
    [SerializeField] private float m_OpenCardX = 0.32f;      //牌翻开后的起始x位置 粗略数据
    [SerializeField] private float m_OpenCardY = 0.19f;      //牌翻开后的起始y位置 粗略数据

    public float mBackSpeed = 10f;              //牌复位速度
    public System.Action onClick;      //双击牌后点击牌面触发回调
    private bool mIsDragNow;         //是否拖动当前牌
    public float mMoveModulus = 20f;            //牌拖动速度 力度系数

    private bool mIsDragBack = false;        //是否正在拖动复位
    private bool mIsCardBack = false;        //后面的牌是否翻开了
    private bool mIsDragCard = true;        //是否还在拖动牌中
    private bool mIsBackStart = true;        //是否拖到起始位置

    Vector2 moveOffset = new Vector2(0f, 0f);       //移动偏移
    Vector2 mMoucePtn = new Vector2(0f, 0f);       //鼠标的坐标值
    /// <summary>
    /// Clamp range for the card's local x and z while dragging.
    /// </summary>
    private float _fHandMaxPstX = 0.46f;
    private float _fHandMaxPstY = 0.38f;
    private float _fHandMinPstX = -0.46f;
    private float _fHandMinPstY = -0.38f;
    /// <summary>
    /// Together these mark an upper-left corner, x at or below -0.1 and z at or above 0.07, that
    /// OnDrag keeps the card out of.
    /// </summary>
    private float _fHandLimitLeftPstX = -0.1f;
    private float _fHandLimitUpPstY = 0.07f;
    /// <summary>
    /// Starting at -1 keeps the first click from passing as a double click, since Time.time is
    /// never negative.
    /// </summary>
    float _fLastClickTime = -1;
    float _fDoubleClickTimeInterval = 0.4f;

    //双击翻牌
    public void OnPointerClick(PointerEventData eventData)
    {
        // While the card is still draggable, onClick fires only when this click comes within 0.4
        // seconds of the last; after opening, every click fires. The time is stored on every
        // click, so clicks at 5.0, 5.3 and 5.6 fire twice.
        float time = Time.time;
        if (mIsDragCard == true)
        {
            UnityEngine.Debug.LogFormat("last : {0} ---- cur : {1} ---- : clip time : {2} ", _fLastClickTime, time, time - _fLastClickTime);
            if (time - _fLastClickTime < _fDoubleClickTimeInterval && onClick != null)
            {
                onClick();
            }
        }
        else
        {
            if (onClick != null)
            {
                onClick();
            }
        }
        _fLastClickTime = time;
    }
    void Start()
    {
    }
    void Update()
    {
    }

    /// <summary>
    /// Only handles drags of an object with the same name as this one. Ending a drag always starts
    /// the easing. If the card ended at |x| &gt;= m_OpenCardX or |z| &gt;= m_OpenCardY, for example
    /// x 0.1 and z 0.2 with the defaults, it is marked opened, its target becomes the end anchor,
    /// and further dragging stops.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        if (eventData.pointerDrag.name != gameObject.name)
        {
            return;
        }
        if (mIsDragCard == true)
        {
            mIsDragBack = true;
            moveOffset = new Vector2(0f, 0f);
            if (Mathf.Abs(mCardGo.transform.localPosition.x) >= m_OpenCardX || Mathf.Abs(mCardGo.transform.localPosition.z) >= m_OpenCardY)
            {
                mIsCardBack = true;
                mIsBackStart = false;
                mIsDragCard = false;
            }
        }
        mIsDragNow = false;
    }
    public void HandleEndDrag(PointerEventData eventData)
    {
        OnEndDrag(eventData);
    }
    void OnDestroy()
    {
    }
    /// <summary>
    /// 开启拖动牌
    /// </summary>
    public void PlayPeepCard()
    {
        // Activates this object and the card's parent, resets the flags to the unopened state, and
        // snaps the card to the start anchor. Easing is switched on but ends at the next physics
        // step, because the card already sits at its target.
        gameObject.SetActive(true);
        mCardGo.transform.parent.gameObject.SetActive(true);
        mIsDragCard = true; mIsDragBack = true; mIsCardBack = false; mIsBackStart = true;
        mCardGo.transform.localPosition = m_CardStartTf.localPosition;
        LMMonoSingleton<SoundManager>.GetInstance().PlayOneShot(LMMonoSingleton<LocManager>.GetInstance().GetSoundPath(DominoEvent.DOMINO_PEEP_CARD));
    }
    public void ResetToStartPosition()
    {
        PlayPeepCard();
    }
    void OnEnable()
    {
    }
    void OnDisable()
    {

    }
    /// <summary>
    /// 设置隐藏
    /// </summary>
    public void HideCard()
    {
        // Deactivating stops the FixedUpdate easing. The flags are left in the opened state with
        // the card at the end anchor, so after reactivation single clicks fire unless PlayPeepCard
        // runs first.
        gameObject.SetActive(false);
        mCardGo.transform.parent.gameObject.SetActive(false);
        mIsDragCard = false; mIsDragBack = false; mIsCardBack = true; mIsDragNow = false;

        mCardGo.transform.localPosition = m_CardEndTf.localPosition;
    }
    public void HideCardAtEnd()
    {
        HideCard();
    }

    /// <summary>
    /// Places the card from the total pointer travel since OnBeginDrag, not from per-frame deltas.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        if (eventData.pointerDrag.name != gameObject.name)
        {
            return;
        }
        //拖动手牌
        if (mIsDragCard == true)
        {
            mIsDragBack = false;
            Vector2 ptn = new Vector2();
            bool transFlag = RectTransformUtility.ScreenPointToLocalPointInRectangle(
                this.gameObject.transform.parent.gameObject.GetComponent<RectTransform>(),
                eventData.position, eventData.enterEventCamera,
                out ptn);
            if (transFlag == true)
            {
                Vector2 mouseMovePtn = ptn - mMoucePtn;             //鼠标移动坐标值 2D
                Vector3 pst = Vector3.zero;           //移动的位置
                Vector3 hand_2Pst = Vector3.zero;
                Vector3 move = Vector3.zero;
                //计算力度
                mouseMovePtn = mouseMovePtn.normalized * Mathf.Sqrt(Mathf.Abs(Vector2.Distance(new Vector2(mouseMovePtn.x, mouseMovePtn.y), Vector2.zero)) * mMoveModulus);

                // 移动方向转到3D
                move = new Vector3(mouseMovePtn.x, 0f, mouseMovePtn.y) * m_CardMoveMultiple;
                //获取手牌初始位置pst加上改变的值move 得到位置pst
                pst = this.mCardGo.transform.localPosition;
                // The position is always an anchor plus the offset, so returning the pointer to
                // its start returns the card to the anchor.
                pst = mIsCardBack == false ? m_CardStartTf.localPosition + move : m_CardEndTf.localPosition + move;

                pst.x = Mathf.Clamp(pst.x, _fHandMinPstX, _fHandMaxPstX);
                pst.z = Mathf.Clamp(pst.z, _fHandMinPstY, _fHandMaxPstY);

                // Pushes the card out of the blocked corner. If it was already left of the limit,
                // only z is held at the edge; if it was already above, only x is held. Otherwise
                // the axis with the smaller overlap is held: x -0.2 and z 0.1 give overlaps of 0.1
                // and 0.03, so z becomes 0.07.
                if (pst.x <= _fHandLimitLeftPstX && pst.z >= _fHandLimitUpPstY)
                {
                    if (mCardGo.transform.localPosition.x < _fHandLimitLeftPstX)
                    {
                        pst.z = _fHandLimitUpPstY;
                    }
                    else if (mCardGo.transform.localPosition.z > _fHandLimitUpPstY)
                    {
                        pst.x = _fHandLimitLeftPstX;
                    }
                    else
                    {
                        float a = _fHandLimitLeftPstX - pst.x;
                        float b = pst.z - _fHandLimitUpPstY;
                        if (a > b)
                        {
                            pst.z = _fHandLimitUpPstY;
                        }
                        else if (a < b)
                        {
                            pst.x = _fHandLimitLeftPstX;
                        }
                        else
                        {
                            pst.x = _fHandLimitLeftPstX;
                            pst.z = _fHandLimitUpPstY;
                        }
                    }

                }

                moveOffset = ptn - mMoucePtn;
                mCardGo.transform.localPosition = pst;
            }
        }
    }
    public void HandleDrag(PointerEventData eventData)
    {
        OnDrag(eventData);
    }
    //鼠标点击移动时的坐标初始值
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (eventData.pointerDrag.name != gameObject.name)
        {
            return;
        }
        // Clears the offset and records the pointer start in the parent's local space; OnDrag
        // measures all travel from this point.
        moveOffset = new Vector2(0f, 0f);
        mIsDragNow = true;
        //将鼠标的点击位置转换成坐标值
        RectTransformUtility.ScreenPointToLocalPointInRectangle(
            this.gameObject.transform.parent.gameObject.GetComponent<RectTransform>(),
            eventData.position, eventData.enterEventCamera, out mMoucePtn);
    }
    public void HandleBeginDrag(PointerEventData eventData)
    {
        OnBeginDrag(eventData);
    }
    private void onUpdateHandle()
    {
        //复位处理
        if (mIsDragBack == true)
        {
            Vector3 finalPst = mIsBackStart == true ? m_CardStartTf.localPosition : m_CardEndTf.localPosition;
            // Snaps and stops easing once x and z are both within 0.00375 of the target; y is not
            // compared.
            if (Mathf.Abs(mCardGo.transform.localPosition.x - finalPst.x) <= 0.00375f && Mathf.Abs(mCardGo.transform.localPosition.z - finalPst.z) <= 0.00375f)
            {
                mCardGo.transform.localPosition = finalPst;
                mIsDragBack = false;
            }
            // Moves mBackSpeed * Time.deltaTime of the remaining gap each step. With a 0.02 fixed
            // step and the default 10 that is 20 percent, and a product of 1 or more jumps
            // straight to the target.
            mCardGo.transform.localPosition = Vector3.Lerp(mCardGo.transform.localPosition, finalPst, mBackSpeed * Time.deltaTime);
        }
    }
    /// <summary>
    /// Easing runs on the physics step, so its pace follows the fixed timestep rather than the
    /// frame rate.
    /// </summary>
    private void FixedUpdate()
    {
        onUpdateHandle();
    }
}
