/*
 * Runs one player's hand view: a fixed pool of card slots that the local player drags to reorder
 * or drop on the table, plus counter, display, back and fly-card views. Drag callbacks wired by
 * Init or SetForwardAndLayout send press, move and release to the two BeginDrag overloads and
 * EndDrag, which share _cardsDragDisLst (the on-screen order) and _cardMoveSeq (the slide tween).
 * A layout method must run first to fill the slot tables, and SetTableOptions and BeginMyDragTurn
 * decide whether a release plays a card. On release DragEndRoutine may play the card, waits for
 * the slide, reports the order through onDragEndCardSync and clears drag state, unless a cancel
 * method stops it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Game42
{
    #region 定义

    /// <summary>
    /// 卡片在玩家手中
    /// </summary>
    internal class UIGame42PlayerCard : MonoBehaviour
    {
        [SerializeField] private GameObject m_CardCntRootGo; //观三状态下卡片的root
        [SerializeField] private GameObject m_CardDragRootGo; //打起状态下卡片的root
        [SerializeField] private Text m_HandCardCntTxt; //手牌个数文本
        [SerializeField] private GameObject m_HandCardLastOneGo; //手牌是最后一张的高亮
        /// <summary>
        /// The PrepareFlyCard methods move, reparent and show this card's parent object, and reset
        /// the card itself to local zero under it. UpdateTurnVisibility and HideFlyCard hide that
        /// parent.
        /// </summary>
        [SerializeField] private UIGame42Card m_FlyCard;
        /// <summary>
        /// Slot pool. ShowOpenCard hides the slot whose index matches the back it shows, and
        /// ResetCardPositions reads _cardPstLst by this index.
        /// </summary>
        [SerializeField] private UIGame42Card[] m_CardDragAry; //打起状态下卡片
        [SerializeField] private UIGame42Card[] m_CardDisplayAry; //展示状态下卡片
        [SerializeField] private Image[] m_CardOpenAry; //展示状态下卡背
        /// <summary>
        /// Index into m_CardDragAry of the card being dragged, or -1 when there is none. Both
        /// BeginDrag overloads set it, DragEndRoutine resets it at its end, and EndMyDragTurn reads
        /// it to find the drag clone.
        /// </summary>
        private int _curCardDragIndex = -1;
        /// <summary>
        /// Init, SetForwardAndLayout, RecalculateCardSlots and RefreshCardLayout overwrite this
        /// from world scales. The pointer overload of BeginDrag switches to the table target when
        /// the pointer is more than this above the hand's world y.
        /// </summary>
        private float _cardHeight = 140f; //拉起卡片的高度
        private float _cardPutTableHeight = 50; //拉起此高度的时候会判断卡片可出牌落脚点
        private int _cardWidth = 70; //每张卡的宽度
        /// <summary>
        /// Hit-test points for GetToPst: the world position of each slot's local position plus half
        /// a card width, one per entry of m_CardDragAry, in slot order.
        /// </summary>
        private List<Vector3> _cardWorldPst = new List<Vector3>(); //卡片世界坐标，做挪动插值用
        /// <summary>
        /// Local target position of each slot. DoCardDisplayMove sends display-list entry i to
        /// entry i here, so a card's place in _cardsDragDisLst is its slot.
        /// </summary>
        private List<Vector2> _cardPstLst = new List<Vector2>(); //卡片坐标
        /// <summary>
        /// Active cards in on-screen order. BeginDrag(index) and the remove methods rebuild it from
        /// active slots in array order, dragging reorders it, and it is cleared when DragEndRoutine
        /// finishes.
        /// </summary>
        private List<UIGame42Card> _cardsDragDisLst = new List<UIGame42Card>(); //显示列表，仅打起状态使用
        private PlayerTurnState _enType; //组件状态
        /// <summary>
        /// Last target picked by CheckPutTable. DragEndRoutine passes it to OnTablePut and
        /// GameComCall, so it holds whatever the latest move above the put height chose.
        /// </summary>
        private UIGame42CardTable.TryPutTarget _curChoiceType = UIGame42CardTable.TryPutTarget.Mid;

        /// <summary>
        /// Only UpdateTurnVisibility and ApplyTurnVisibility assign it. SetTableOptions,
        /// SetPutPoints and the two EnableAll/Draggable methods act only in Play, and the hand
        /// counter shows only in Watch.
        /// </summary>
        internal enum PlayerTurnState
            {
                Wait = 0, // 等待:不显示牌（店铺里面等待玩家就座时用）
                Play = 1, // 参战：使用打起状态（别人没有看牌的时候）
                Watch = 2, // 观战：使用观看状态
            }       

        /// <summary>
        /// Where the current drag is headed: Hand while the pointer stays within _cardHeight of the
        /// hand, and Table once it rises above that, or above _cardPutTableHeight at release.
        /// </summary>
        internal enum DragTarget
            {
                Hand,
                Table,
            }

        #endregion

        #region 同步

        /// <summary>
        /// Receives the card indices left in the hand, in on-screen order, once a drag ends and the
        /// slide finishes. It is not called when the field is null, or when CancelCardDragState or
        /// CancelDragEnd stops DragEndRoutine first.
        /// </summary>
        internal Action<int[]> onDragEndCardSync;

        #endregion

        #region 暴露方法

        /// <summary>
        /// 隐藏指定张的卡展示状态的卡背
        /// </summary>
        internal void HideOpenCardsUpTo(int count)
        {
            // Clamps to the number of backs, so a larger count hides them all; zero or a negative
            // count hides nothing.
            count = Mathf.Min(count, m_CardOpenAry.Length);
            for (var i = 0; i < count; i++)
            {
                m_CardOpenAry[i].gameObject.SetActive(false);
            }
        }

        internal void UpdateTurnVisibility(bool isMe, bool isPlay)
        {
            // isPlay false gives Wait whatever isMe is. isPlay with isMe gives Play (draggable
            // hand), and isPlay without isMe gives Watch (counter view).
            if (isPlay)
                _enType = isMe ? PlayerTurnState.Play : PlayerTurnState.Watch;
            else
                _enType = PlayerTurnState.Wait;
            // Play shows only the drag root, Watch only the count root, and Wait neither. A null
            // root is skipped.
            if (m_CardDragRootGo != null)
                m_CardDragRootGo.SetActive(_enType == PlayerTurnState.Play);
            if (m_CardCntRootGo != null)
                m_CardCntRootGo.SetActive(_enType == PlayerTurnState.Watch);
            // Each call hides the fly card's parent, so a fly card set up by a PrepareFlyCard
            // method does not stay on screen after a turn change.
            if (m_FlyCard != null)
                m_FlyCard.transform.parent.gameObject.SetActive(false);// 飞牌盖盘，飞牌玩家手牌根节点
        }

        internal void ApplyTurnVisibility(bool isMe, bool isPlay)
        {
            // Same state mapping and root switching as UpdateTurnVisibility.
            if (isPlay)
                _enType = isMe ? PlayerTurnState.Play : PlayerTurnState.Watch;
            else
                _enType = PlayerTurnState.Wait;
            if (m_CardDragRootGo != null)
                m_CardDragRootGo.SetActive(_enType == PlayerTurnState.Play);
            if (m_CardCntRootGo != null)
                m_CardCntRootGo.SetActive(_enType == PlayerTurnState.Watch);
            if (m_FlyCard != null)
                m_FlyCard.transform.parent.gameObject.SetActive(false);// 飞牌盖盘，飞牌玩家手牌根节点
        }

        private PairResultKind CardOwnerType(UIGame42Card c)
        {
            // Example: ends 4 and 4 give en66, low 2 with high 5 gives en16, and low 5 with high 2
            // gives en61. BeginDrag sends this as the connect kind for a first-turn put.
            return c.GetCardLow() == c.GetCardHigh() ? PairResultKind.en66 : // 对子牌
                c.GetCardLow() < c.GetCardHigh() ? PairResultKind.en16 : // 左边牌面较小
                PairResultKind.en61; // 右边牌面较小
        }

        #endregion

        #region 交互逻辑

        private IEnumerator DragEndRoutine(int index, Vector3 pointerWorldPos, Quaternion rotation)
        {
            // Stops any running slide so the drop starts from the current positions. Kill does not
            // run OnComplete, so the field keeps the dead sequence until DoCardDisplayMove below
            // replaces it.
            if (_cardMoveSeq != null)
                _cardMoveSeq.Kill();
            // Position of the dragged card in the display list before the drop, or -1 if it is not
            // in the list.
            var dragAtIndex = _cardsDragDisLst.FindIndex(a => a == m_CardDragAry[index]);
            var isToTable = false;
            var toTableCard = -1;
            //高度超过设定则视为放置到桌面
            if (pointerWorldPos.y - this.transform.position.y > _cardPutTableHeight)
            {
                // A release above the put height counts as a table drop even if the move handler
                // left the target at Hand, because that switch uses _cardHeight instead.
                _curDragType = DragTarget.Table;
            }

            //目标到桌面
            if (_curDragType == DragTarget.Table)
            {
                if (_isMyDragTurn)
                {
                    // The turn flag is cleared first, so a second release before the next
                    // BeginMyDragTurn cannot play another card. The card then leaves the display
                    // list, so the rest close up and the sync below no longer includes it.
                    _isMyDragTurn = false;

                    m_CardDragAry[index].SetCardInactive();
                    _cardsDragDisLst.Remove(m_CardDragAry[index]);
                    isToTable = true;
                    // toTableCard keeps the played card's index for GameComCall after the slide
                    // starts, and isToTable skips the highlight reset at the end.
                    toTableCard = m_CardDragAry[index].GetCardIndex();

                    // 抛出：出牌
                    yield return UIGame42Root.Instance.OnTablePut(_curChoiceType, m_CardDragAry[index].GetCardIndex(), pointerWorldPos, _curForwardType);
                }
                else
                {
                    //回到牌堆
                    var toIndex = GetToPst(pointerWorldPos);
                    // Off turn, a table drop becomes a reorder to the slot under the pointer.
                    // Example: list [A, B, C] with A dropped over C's slot becomes [B, C, A], and
                    // dragAtIndex becomes 2.
                    if (toIndex != dragAtIndex)
                    {
                        dragAtIndex = toIndex;
                        _cardsDragDisLst.Remove(m_CardDragAry[index]);
                        _cardsDragDisLst.Insert(toIndex, m_CardDragAry[index]);
                    }

                    // The card is placed at the drop point so the slide below animates it from
                    // there into its slot.
                    _cardsDragDisLst[dragAtIndex].SetItemTouchEnable();
                    _cardsDragDisLst[dragAtIndex].SetWorldPosition(pointerWorldPos);
                }
            }
            //目标到牌堆
            else
            {
                // Hand drop: OnDrag already updated the order during the move, so the card only
                // needs to be placed at the pointer and made touchable again.
                _cardsDragDisLst[dragAtIndex].SetItemTouchEnable();
                _cardsDragDisLst[dragAtIndex].SetWorldPosition(pointerWorldPos);
            }

            // Slides every card left in the display list to its slot. A played card is no longer
            // in the list, so the others fill its gap.
            DoCardDisplayMove();

            // Set only when this drop played a card. The table callback runs after the OnTablePut
            // yield above.
            if (toTableCard != -1)
            {
                //回调桌子，拖出手牌到台面
                UIGame42Root.Instance.GameComCall(_curChoiceType, toTableCard, pointerWorldPos);
            }

            // The order sync and the cleanup below wait until the slide has finished.
            // DragCompeleted nulls the sequence, so null here means nothing is animating.
            if (_cardMoveSeq != null)
            {
                // 阻塞，等待动画结束
                yield return _cardMoveSeq.WaitForCompletion();
            }
            else
            {
                yield return null;
            }

            // Reports the hand order as card indices. A played card has already been removed, so
            // three cards left after a play give an array of length three.
            if (onDragEndCardSync != null)
            {
                int[] cards = new int[_cardsDragDisLst.Count];
                for (int i = 0; i < _cardsDragDisLst.Count; i++)
                {
                    cards[i] = _cardsDragDisLst[i].GetCardIndex();
                }

                onDragEndCardSync(cards);
            }

            // Clearing the list and the drag index ends the drag; the next BeginDrag(index)
            // rebuilds the list from active slots.
            _cardsDragDisLst.Clear();
            _curCardDragIndex = -1;
            // The table highlight reset runs only when no card was played; after a play it is
            // skipped.
            if (!isToTable)
            {
                //回调桌子，清高亮
                UIGame42Root.Instance.GameComCallResetColor();
            }

            // Nulling the handle tells the cancel methods that no end routine is pending.
            _dragEndCor = null;
        }

        private void BeginDrag(int index)
        {
            //这段时间杀掉开始拖动，
            //目的是避免同时操作手牌带来问题
            CancelCardDragState();

            // After the cancel above, any pending drop routine and slide are stopped and all cards
            // sit on their slots, so the list rebuilt below starts from a settled hand.
            _curCardDragIndex = index;
            _curDragType = DragTarget.Hand;
            m_CardDragAry[index].OnCardPrepareDrag();
            _cardsDragDisLst.Clear();

            // The list holds active cards only, in array order; slots turned off by plays or by
            // count methods are left out.
            for (var i = 0; i < m_CardDragAry.Length; i++)
            {
                if (m_CardDragAry[i].CardActive())
                {
                    _cardsDragDisLst.Add(m_CardDragAry[i]);
                }
            }

            // Put targets are computed only on the local turn; otherwise the stored targets keep
            // their old values.
            if (_isMyDragTurn)
            {
                if (_isFirstTurn)
                {
                    // First turn: ShowPutPst gets only a middle candidate, carrying the card's
                    // orientation kind from CardOwnerType, and entry 0 of its result is read.
                    var putcard = new GAPLEProto.cardPutInTable();
                    putcard.card = m_CardDragAry[index].GetCardIndex();
                    putcard.connectType = CardOwnerType(m_CardDragAry[index]);
                    var putPst = UIGame42Root.Instance.ShowPutPst(putcard, null, null);

                    if (putPst[0] != null)
                    {
                        // Each result entry holds two positions: index 0 is used when the forward
                        // type is Left, index 1 otherwise.
                        _midPutPst = _curForwardType == UIWhirlScp.ForwardType.Left ? putPst[0][0] : putPst[0][1];
                    }
                    else
                    {
                        _midPutPst = Vector3.zero;
                    }
                }
                else
                {
                    // Later turns: a side gets a put candidate only if ConnectAble matches the
                    // card to that side's end value; otherwise null goes to ShowPutPst for that
                    // side.
                    GAPLEProto.cardPutInTable leftPut = null;
                    GAPLEProto.cardPutInTable rightPut = null;
                    var leftType = PairResultKind.en66;
                    // Example: with left end 3, a card whose low is 3 and high is 6 connects with
                    // en61. With right end 6, the same card connects through its high end, also
                    // with en61.
                    if (ConnectAble(m_CardDragAry[index], _tableLeftPutPoint, true, out leftType))
                    {
                        leftPut = new GAPLEProto.cardPutInTable();
                        leftPut.card = m_CardDragAry[index].GetCardIndex();
                        leftPut.connectType = leftType;
                    }

                    var rightType = PairResultKind.en66;
                    if (ConnectAble(m_CardDragAry[index], _tableRightPutPoint, false, out rightType))
                    {
                        rightPut = new GAPLEProto.cardPutInTable();
                        rightPut.card = m_CardDragAry[index].GetCardIndex();
                        rightPut.connectType = rightType;
                    }

                    var putPst = UIGame42Root.Instance.ShowPutPst(null, leftPut, rightPut);
                    // Both targets start at 7777 on every axis. A side whose entry comes back null
                    // keeps that value, and CheckPutTable still compares plain distances against
                    // it.
                    _leftPutPst = _rightPutPst = Vector3.one * 7777;
                    if (putPst[1] != null)
                    {
                        // Same Left-versus-other choice inside the pair as on the first turn,
                        // applied to entry 1 (left) and entry 2 (right).
                        _leftPutPst = _curForwardType == UIWhirlScp.ForwardType.Left ? putPst[1][0] : putPst[1][1];
                    }

                    if (putPst[2] != null)
                    {
                        _rightPutPst = _curForwardType == UIWhirlScp.ForwardType.Left ? putPst[2][0] : putPst[2][1];
                    }
                }
            }
        }

        private void DoCardDisplayMove(float delay = 0)
        {
            // The running sequence is killed so the old and new tweens do not drive the same cards
            // at once.
            if (_cardMoveSeq != null)
            {
                _cardMoveSeq.Kill();
            }

            // Every tween is inserted at time 0, so all cards move together over 0.2 seconds.
            _cardMoveSeq = DOTween.Sequence();
            for (var i = 0; i < _cardsDragDisLst.Count; i++)
            {
                // Display-list entry i goes to slot i. _cardPstLst must hold at least as many
                // entries as the list, and a layout method provides them.
                _cardMoveSeq.Insert(0, _cardsDragDisLst[i].SetLerpPosition(_cardPstLst[i], 0.2f));
            }

            // The delay applies to the whole sequence. The remove methods pass 0.8 so the hand
            // closes up after a pause, and the drag paths pass 0.
            _cardMoveSeq.SetDelay(delay);
            // The completion callback nulls the field, and DragEndRoutine reads null as nothing
            // left to wait for.
            _cardMoveSeq.OnComplete(DragCompeleted);
        }

        private void DragCompeleted()
        {
            // Runs only when the sequence completes; the cancel methods null the field themselves
            // after Kill.
            _cardMoveSeq = null;
        }

        #endregion

        private void BeginDrag(int index, Vector3 pointerWorldPos)
        {
            // Called on each pointer move. The height tests use the pointer's world y relative to
            // this object's world y.
            _curCardDragIndex = index;
            var currentPos = transform.position;
            // Rising above _cardHeight switches to Table once per rise. CardDragBegin then moves
            // the card to the end of the list, so the others close its gap while it is held up.
            if (pointerWorldPos.y - currentPos.y > _cardHeight)
            {
                if (_curDragType == DragTarget.Hand)
                {
                    _curDragType = DragTarget.Table;
                    CardDragBegin(index);
                }
            }
            else
            {
                // Back within card height, the target returns to Hand and OnDrag moves the card to
                // the slot under the pointer; rising again calls CardDragBegin again.
                _curDragType = DragTarget.Hand;
                OnDrag(index, pointerWorldPos);
            }

            // A separate check at the put height picks a table target; below it the root is told
            // to show no target.
            if (pointerWorldPos.y - currentPos.y > _cardPutTableHeight)
            {
                CheckPutTable(index, pointerWorldPos);
            }
            else
            {
                UIGame42Root.Instance.GameComCallChoiceBg(UIGame42CardTable.TryPutTarget.None);
            }
        }

        /// <summary>
        /// 拉起之后判定出牌位置：首轮为中圈，
        /// 否则比较到左边和右边可出牌位置的距离
        /// </summary>
        private void CheckPutTable(int dragIndex, Vector3 pointerWorldPos)
        {
            // Off turn no target is chosen, so _curChoiceType keeps its last value.
            if (!_isMyDragTurn)
            {
                return;
            }

            // On the first turn the middle target is used without measuring distance.
            if (_isFirstTurn)
            {
                _curChoiceType = UIGame42CardTable.TryPutTarget.Mid;
                UIGame42Root.Instance.GameComCallChoiceBg(UIGame42CardTable.TryPutTarget.Mid);
            }
            else
            {
                var lD = Vector3.Distance(pointerWorldPos, _leftPutPst);
                var rD = Vector3.Distance(pointerWorldPos, _rightPutPst);
                // The strictly nearer side wins and a tie goes Right. Example: 10 from both
                // targets gives Right; 9 from left and 10 from right gives Left.
                if (lD < rD)
                {
                    _curChoiceType = UIGame42CardTable.TryPutTarget.Left;
                    UIGame42Root.Instance.GameComCallChoiceBg(UIGame42CardTable.TryPutTarget.Left);
                }
                else
                {
                    _curChoiceType = UIGame42CardTable.TryPutTarget.Right;
                    UIGame42Root.Instance.GameComCallChoiceBg(UIGame42CardTable.TryPutTarget.Right);
                }
            }
        }

        #region 交互逻辑

        /// <summary>
        /// 拖动结束，开始处理落点
        /// </summary>
        private void EndDrag(int index, Vector3 pointerWorldPos, Quaternion rotation)
        {
            // The handle is kept so CancelCardDragState or CancelDragEnd can stop the routine
            // while it waits.
            _dragEndCor = StartCoroutine(DragEndRoutine(index, pointerWorldPos, rotation));
        }

        /// <summary>
        /// 拉起到桌面时，把拖动的牌移到队尾
        /// </summary>
        private void CardDragBegin(int index)
        {
            // Remove then Add puts the dragged card last. Example: [A, B, C] with B raised becomes
            // [A, C, B], and C slides left into B's old slot.
            _cardsDragDisLst.Remove(m_CardDragAry[index]);
            _cardsDragDisLst.Add(m_CardDragAry[index]);
            DoCardDisplayMove(0);
        }

        /// <summary>
        /// 可以连接
        /// </summary>
        private bool ConnectAble(UIGame42Card ac, int connPoint, bool isLeft, out PairResultKind op)
        {
            // A card that shares neither end value with the table point cannot connect. op still
            // gets en66 because an out parameter must be assigned.
            if (ac.GetCardLow() != connPoint && ac.GetCardHigh() != connPoint)
            {
                op = PairResultKind.en66;
                return false;
            }

            // A double connects the same way on either side, so its kind is en66.
            if (ac.GetCardLow() == ac.GetCardHigh())
            {
                op = PairResultKind.en66;
            }
            else if (ac.GetCardLow() == connPoint)
            {
                // When the low end matches, the kind is en61 on the left side and en16 on the
                // right. Example: low 2 against left point 2 gives en61.
                op = isLeft ? PairResultKind.en61 : PairResultKind.en16;
            }
            else
            {
                // Otherwise the high end matched and the kinds swap: en16 on the left, en61 on the
                // right.
                op = isLeft ? PairResultKind.en16 : PairResultKind.en61;
            }

            return true;
        }

        /// <summary>
        /// Maps a pointer x to a slot index within the display list. Each stored slot x is the world
        /// x of its local position plus half a card width. With pPos 40, width 70 and the hand at
        /// x 0, three cards give 75, 145 and 215, and x = 150 gives index 2. The result is always
        /// clamped to Count - 1.
        /// </summary>
        private int GetToPst(Vector3 dragPoint)
        {
            var atIndex = 0;
            // A pointer left of the first sample point goes to slot 0, and one right of the last
            // point inside the list goes to the list's last slot.
            if (dragPoint.x < _cardWorldPst[0].x)
            {
                atIndex = 0;
            }
            else if (dragPoint.x > _cardWorldPst[_cardsDragDisLst.Count - 1].x)
            {
                atIndex = _cardsDragDisLst.Count - 1;
            }
            else
            {
                // Counts how many sample points lie left of the pointer, stopping at the first
                // that does not; points beyond the list's length are not examined.
                for (var i = 0; i < _cardsDragDisLst.Count; i++)
                {
                    if (dragPoint.x > _cardWorldPst[i].x)
                        ++atIndex;
                    else
                        break;
                }
            }

            // Keeps the result inside the list even when the pointer is past every point examined.
            if (atIndex >= _cardsDragDisLst.Count)
            {
                atIndex = _cardsDragDisLst.Count - 1;
            }

            return atIndex;
        }

        private void OnDrag(int index, Vector3 pointerWorldPos)
        {
            // Target slot for the pointer and the card's current slot; if they match nothing
            // moves, so moves within one slot start no new tween.
            var atIndex = GetToPst(pointerWorldPos);
            var dragAtIndex = _cardsDragDisLst.FindIndex(a => a == m_CardDragAry[index]);
            if (atIndex == dragAtIndex)
            {
                return;
            }

            // Remove then Insert shifts each card between the two slots by one place. Example: [A,
            // B, C] with A moved to slot 1 gives [B, A, C].
            _cardsDragDisLst.Remove(m_CardDragAry[index]);
            _cardsDragDisLst.Insert(atIndex, m_CardDragAry[index]);

            this.DoCardDisplayMove(0);
        }

        #endregion

        #region 对外接口

        internal void ShowCardsUpTo(int count)
        {
            // count may be 0 through the pool size. The first count slots are shown face up and
            // the rest are hidden; any other count changes nothing.
            if (count < 0 || m_CardDragAry.Length < count)
            {
                return;
            }

            for (var i = 0; i < count; i++)
            {
                m_CardDragAry[i].SetCardActive();
                m_CardDragAry[i].ShowCard();
            }

            for (var i = count; i < m_CardDragAry.Length; i++)
            {
                m_CardDragAry[i].SetCardInactive();
            }
        }

        #endregion

        internal void ShowFirstCardsOpen(int count)
        {
            // Same range rule and effect as ShowCardsUpTo.
            if (count < 0 || m_CardDragAry.Length < count)
            {
                return;
            }

            for (var i = 0; i < count; i++)
            {
                m_CardDragAry[i].SetCardActive();
                m_CardDragAry[i].ShowCard();
            }

            for (var i = count; i < m_CardDragAry.Length; i++)
            {
                m_CardDragAry[i].SetCardInactive();
            }
        }

        internal void SetHandCountText(int count)
        {
            if (m_HandCardCntTxt != null)
            {
                // The counter panel shows only for a watched player with a nonzero count; the
                // display methods call this with 0 to hide it.
                m_HandCardCntTxt.transform.parent.gameObject.SetActive(_enType == PlayerTurnState.Watch && 0 != count);
                m_HandCardCntTxt.text = count.ToString();
            }

            // The last-card highlight is switched off on every count update, whatever the count.
            if (m_HandCardLastOneGo != null)
            {
                m_HandCardLastOneGo.SetActive(false);
            }
        }

        /// <summary>
        /// 外部接口 可以出盘 设置可出盘的底纹 设置亮 不亮
        /// </summary>
        internal void SetTableOptions(bool isFirst, int left, int right)
        {
            // Only the local playing hand takes put options; in Wait or Watch the stored turn flag
            // and end values stay unchanged.
            if (_enType != PlayerTurnState.Play)
            {
                return;
            }

            // Stored for CheckPutTable, BeginDrag and ResumeMyDragTurn.
            _isFirstTurn = isFirst;
            _tableLeftPutPoint = left;
            _tableRightPutPoint = right;

            for (var i = 0; i < m_CardDragAry.Length; i++)
            {
                // A card is touchable when either of its ends matches either table end, or on the
                // first turn. Example: with ends 3 and 5, card 5-6 is enabled and card 1-2
                // disabled. Inactive slots are switched too.
                if (m_CardDragAry[i].GetCardLow() == left || m_CardDragAry[i].GetCardLow() == right ||
                    m_CardDragAry[i].GetCardHigh() == left || m_CardDragAry[i].GetCardHigh() == right ||
                    _isFirstTurn)
                {
                    m_CardDragAry[i].SetItemTouchEnable();
                }
                else
                {
                    m_CardDragAry[i].SetItemTouchDisEnable();
                }
            }
        }

        internal void SetPutPoints(bool isFirst, int left, int right)
        {
            // Same gating and touch rule as SetTableOptions.
            if (_enType != PlayerTurnState.Play)
            {
                return;
            }

            _isFirstTurn = isFirst;
            _tableLeftPutPoint = left;
            _tableRightPutPoint = right;

            for (var i = 0; i < m_CardDragAry.Length; i++)
            {
                if (m_CardDragAry[i].GetCardLow() == left || m_CardDragAry[i].GetCardLow() == right ||
                    m_CardDragAry[i].GetCardHigh() == left || m_CardDragAry[i].GetCardHigh() == right ||
                    _isFirstTurn)
                {
                    m_CardDragAry[i].SetItemTouchEnable();
                }
                else
                {
                    m_CardDragAry[i].SetItemTouchDisEnable();
                }
            }
        }

        /// <summary>
        /// 计算每张卡片应该摆位 对外接口
        /// </summary>
        internal void RecalculateCardSlots()
        {
            // With an empty pool nothing is recomputed, and _cardHeight keeps its old value.
            if (m_CardDragAry.Length > 0)
            {
                _cardPstLst.Clear();
                _cardWorldPst.Clear();
                // Slot i sits at local x 40 + 70·i within its card's parent, so slot 4 is at 320
                // and its hit-test point at 355 before the parent transform is applied.
                var pPos = new Vector2(40, 0);
                var distanxe = new Vector2(_cardWidth, 0);
                var halfW = distanxe / 2;
                for (var i = 0; i < m_CardDragAry.Length; i++)
                {
                    _cardPstLst.Add(pPos + distanxe * i);
                    m_CardDragAry[i].SetLocalPosition(_cardPstLst[i]);
                    // The hit-test point is read from the parent's current world transform; the
                    // stored points do not follow later moves or scaling of the parent until a
                    // layout method runs again.
                    _cardWorldPst.Add(m_CardDragAry[i].transform.parent.TransformPoint(m_CardDragAry[i].GetLocalPosition() + halfW));
                }

                // The raise height is the first card's world y scale, doubled and multiplied by
                // this object's lossy y scale.
                _cardHeight = m_CardDragAry[0].GetWorldScale().y * 2 * transform.lossyScale.y;
            }
        }

        internal void SetHandCardsFrom(int[] cards)
        {
            // cards must not be null, since its Length is read. Entries beyond the pool are
            // ignored, and slots beyond the array's length are hidden.
            _cards = cards;
            int minCardCount = Mathf.Min(m_CardDragAry.Length, cards.Length);
            for (int i = 0; i < minCardCount; ++i)
            {
                m_CardDragAry[i].SetCardActive();
                m_CardDragAry[i].SetItemTouchEnable();
                m_CardDragAry[i].SetCardIndex(cards[i]);
            }

            for (int i = minCardCount; i < m_CardDragAry.Length; ++i)
            {
                m_CardDragAry[i].SetCardInactive();
            }
        }

        internal void ResetCardPositions()
        {
            // Snaps slot i back to its layout position by array index, with no tween. _cardPstLst
            // needs an entry per slot, so a layout method must have run first.
            for (int i = 0; i < m_CardDragAry.Length; ++i)
            {
                m_CardDragAry[i].SetLocalPosition(_cardPstLst[i]);
            }
        }

        internal void EndMyDragTurn()
        {
            // The turn ends before the clone is removed, so a release after this call reorders
            // instead of playing.
            try
            {
                _isMyDragTurn = false;
                // Only a drag in progress, with an index other than -1, has a clone to remove.
                if (_curCardDragIndex != -1)
                {
                    m_CardDragAry[_curCardDragIndex].GetComponent<UIGame42PlayerCardDrag>().DestroyDragClone();
                }
            }
            catch (Exception)
            {
                // If anything above throws, every card is reinitialised and any drag clone
                // removed; slots without a drag component, where GetComponent returns null, are
                // skipped.
                for (int i = 0; i < m_CardDragAry.Length; ++i)
                {
                    m_CardDragAry[i].Init();
                    var drag = m_CardDragAry[i].GetComponent<UIGame42PlayerCardDrag>();
                    if (drag != null)
                    {
                        drag.DestroyDragClone();
                    }
                }
            }
        }

        /// <summary>
        /// 牌冲出去管理
        /// </summary>
        internal UIGame42Card PrepareFlyCardAtHandCount()
        {
            // Needs both the fly card and the counter; if either is missing it returns null and
            // changes nothing.
            if (m_FlyCard == null)
                return null;
            if (m_HandCardCntTxt == null)
                return null;
            m_FlyCard.SetCardActive();
            m_FlyCard.ShowCard();
            m_FlyCard.SetLocalPosition(Vector2.zero);
            m_FlyCard.SetLocalEulerAngle(Vector3.zero);
            // The fly card's parent moves under the counter panel's parent and copies that panel's
            // world position, rotation and local scale, so the returned card starts on top of the
            // counter.
            m_FlyCard.transform.parent.SetParent(m_HandCardCntTxt.transform.parent.parent);
            m_FlyCard.transform.parent.position = m_HandCardCntTxt.transform.parent.position;
            m_FlyCard.transform.parent.rotation = m_HandCardCntTxt.transform.parent.rotation;
            m_FlyCard.transform.parent.localScale = m_HandCardCntTxt.transform.parent.localScale;
            m_FlyCard.transform.parent.gameObject.SetActive(true);
            return m_FlyCard;
        }

        internal void SetForwardAndLayout(UIWhirlScp.ForwardType scpType)
        {
            // The forward type picks which position of each ShowPutPst pair BeginDrag uses.
            _curForwardType = scpType;
            if (m_FlyCard != null)
                m_FlyCard.Init();
            if (m_CardDragAry.Length > 0)
            {
                _cardPstLst.Clear();
                _cardWorldPst.Clear();
                var pPos = new Vector2(40, 0);
                var distanxe = new Vector2(_cardWidth, 0);
                var halfW = distanxe / 2;
                for (var i = 0; i < m_CardDragAry.Length; i++)
                {
                    // Same slot layout as RecalculateCardSlots.
                    _cardPstLst.Add(pPos + distanxe * i);
                    m_CardDragAry[i].SetLocalPosition(_cardPstLst[i]);
                    _cardWorldPst.Add(m_CardDragAry[i].transform.parent.TransformPoint(m_CardDragAry[i].GetLocalPosition() + halfW));
                }
            }

            UIGame42PlayerCardDrag drag = null;
            for (var i = 0; i < m_CardDragAry.Length; i++)
            {
                m_CardDragAry[i].Init();
                drag = m_CardDragAry[i].GetComponent<UIGame42PlayerCardDrag>();
                if (drag != null)
                {
                    // A per-iteration copy of i is captured, because C# shares one for-loop
                    // variable and every lambda would otherwise see its final value.
                    var index = i;
                    drag.DragStarted = () => { BeginDrag(index); };
                    drag.DragMoved = (pointerPos) => { BeginDrag(index, pointerPos); };
                    drag.DragEnded = (worldPos, rotation) => { EndDrag(index, worldPos, rotation); };
                }
            }

            // drag holds the result for the last slot only, so the height comes from that card and
            // is 0 when the last slot has no drag component.
            _cardHeight = drag == null
                ? 0
                : drag.GetComponent<UIGame42Card>().GetWorldScale().y * 2 * transform.lossyScale.y;
            for (var i = 0; i < m_CardDisplayAry.Length; i++)
            {
                m_CardDisplayAry[i].Init();
            }
        }

        internal void RemoveCardAtIndex(int index)
        {
            // index must be a valid slot; otherwise nothing changes.
            if (index < 0 || m_CardDragAry.Length <= index)
            {
                return;
            }

            m_CardDragAry[index].SetCardInactive();
            // The list is rebuilt in array order from active slots, so any order set by an earlier
            // drag is replaced on screen.
            _cardsDragDisLst.Clear();
            for (int i = 0; i < m_CardDragAry.Length; ++i)
            {
                if (m_CardDragAry[i].CardActive())
                {
                    _cardsDragDisLst.Add(m_CardDragAry[i]);
                }
            }

            // The 0.8 delay holds the gap open before the remaining cards slide together.
            DoCardDisplayMove(0.8f);
        }

        internal void RemoveCardAndRelayout(int index)
        {
            // Same checks and steps as RemoveCardAtIndex.
            if (index < 0 || m_CardDragAry.Length <= index)
            {
                return;
            }

            m_CardDragAry[index].SetCardInactive();
            _cardsDragDisLst.Clear();
            for (int i = 0; i < m_CardDragAry.Length; ++i)
            {
                if (m_CardDragAry[i].CardActive())
                {
                    _cardsDragDisLst.Add(m_CardDragAry[i]);
                }
            }

            DoCardDisplayMove(0.8f);
        }

        internal void CancelCardDragState()
        {
            // Stopping the routine skips its order sync and cleanup, so onDragEndCardSync is not
            // called for that drop.
            if (_dragEndCor != null)
            {
                StopCoroutine(_dragEndCor);
                _dragEndCor = null;
            }

            // The field is nulled here because Kill does not run the completion callback that
            // would otherwise clear it.
            if (_cardMoveSeq != null)
            {
                _cardMoveSeq.Kill();
                _cardMoveSeq = null;
            }

            // Cards snap back to their array-order slots.
            ResetCardPositions();
        }

        internal void CancelDragEnd()
        {
            // Same steps as CancelCardDragState.
            if (_dragEndCor != null)
            {
                StopCoroutine(_dragEndCor);
                _dragEndCor = null;
            }

            if (_cardMoveSeq != null)
            {
                _cardMoveSeq.Kill();
                _cardMoveSeq = null;
            }

            ResetCardPositions();
        }

        /// <summary>
        /// Set by both BeginDrag overloads and by the height test in DragEndRoutine.
        /// </summary>
        private DragTarget _curDragType;
        /// <summary>
        /// Table end values from SetTableOptions or SetPutPoints, which ConnectAble and the touch
        /// filter compare with card ends.
        /// </summary>
        private int _tableLeftPutPoint;
        private int _tableRightPutPoint;
        /// <summary>
        /// World drop targets from ShowPutPst, chosen by forward type in BeginDrag; CheckPutTable
        /// measures against the left and right ones.
        /// </summary>
        private Vector3 _midPutPst;
        private Vector3 _leftPutPst;
        private Vector3 _rightPutPst;
        /// <summary>
        /// Set by SetTableOptions or SetPutPoints. When true, the middle is the only target and
        /// every card is touchable.
        /// </summary>
        private bool _isFirstTurn;
        /// <summary>
        /// BeginMyDragTurn and EnableDragTurn set it; EndMyDragTurn and a release that plays a card
        /// clear it.
        /// </summary>
        private bool _isMyDragTurn;
        private UIWhirlScp.ForwardType _curForwardType;
        private DG.Tweening.Sequence _cardMoveSeq;
        private Coroutine _dragEndCor;
        private int[] _cards;

        /// <summary>
        /// 隐藏指定张的卡展示状态的卡背
        /// </summary>
        internal void HideOpenCards(int count)
        {
            // Same clamping and hiding as HideOpenCardsUpTo.
            count = Mathf.Min(count, m_CardOpenAry.Length);
            for (var i = 0; i < count; i++)
            {
                m_CardOpenAry[i].gameObject.SetActive(false);
            }
        }

        internal void Init(UIWhirlScp.ForwardType scpType)
        {
            // Same steps as SetForwardAndLayout: forward type, slot layout, drag-callback wiring
            // and card height.
            _curForwardType = scpType;
            if (m_FlyCard != null)
                m_FlyCard.Init();
            if (m_CardDragAry.Length > 0)
            {
                _cardPstLst.Clear();
                _cardWorldPst.Clear();
                var pPos = new Vector2(40, 0);
                var distanxe = new Vector2(_cardWidth, 0);
                var halfW = distanxe / 2;
                for (var i = 0; i < m_CardDragAry.Length; i++)
                {
                    _cardPstLst.Add(pPos + distanxe * i);
                    m_CardDragAry[i].SetLocalPosition(_cardPstLst[i]);
                    _cardWorldPst.Add(m_CardDragAry[i].transform.parent.TransformPoint(m_CardDragAry[i].GetLocalPosition() + halfW));
                }
            }

            UIGame42PlayerCardDrag drag = null;
            for (var i = 0; i < m_CardDragAry.Length; i++)
            {
                m_CardDragAry[i].Init();
                drag = m_CardDragAry[i].GetComponent<UIGame42PlayerCardDrag>();
                if (drag != null)
                {
                    var index = i;
                    drag.DragStarted = () => { BeginDrag(index); };
                    drag.DragMoved = (pointerPos) => { BeginDrag(index, pointerPos); };
                    drag.DragEnded = (worldPos, rotation) => { EndDrag(index, worldPos, rotation); };
                }
            }

            // As in SetForwardAndLayout, the height comes from the last slot's drag component
            // only.
            _cardHeight = drag == null
                ? 0
                : drag.GetComponent<UIGame42Card>().GetWorldScale().y * 2 * transform.lossyScale.y;
            for (var i = 0; i < m_CardDisplayAry.Length; i++)
            {
                m_CardDisplayAry[i].Init();
            }
        }

        internal void SetDragComponentsEnabled(bool enable)
        {
            for (var i = 0; i < m_CardDragAry.Length; i++)
            {
                // Every slot must carry a UIGame42PlayerCardDrag, because the GetComponent result
                // is used without a null check.
                m_CardDragAry[i].GetComponent<UIGame42PlayerCardDrag>().enabled = enable;
            }
        }

        internal void SetDragEnabled(bool enable)
        {
            for (var i = 0; i < m_CardDragAry.Length; i++)
            {
                // Same effect and requirement as SetDragComponentsEnabled.
                m_CardDragAry[i].GetComponent<UIGame42PlayerCardDrag>().enabled = enable;
            }
        }

        internal void BeginMyDragTurn()
        {
            // Lets BeginDrag compute put targets and lets the next release above the put height
            // play a card.
            _isMyDragTurn = true;
        }

        internal void ShowOpenCard(int index, Sprite back)
        {
            // index must fall within the backs array. The drag card at the same index is hidden so
            // the back shows in its place, so m_CardDragAry must be at least that long.
            if (0 <= index && index < m_CardOpenAry.Length)
            {
                m_CardOpenAry[index].gameObject.SetActive(true);
                m_CardOpenAry[index].sprite = back;
                // Resizes the image to the new sprite's size.
                m_CardOpenAry[index].SetNativeSize();
                m_CardDragAry[index].SetCardInactive();
            }
        }

        internal void ShowOpenCardAt(int index, Sprite back)
        {
            // Same checks and steps as ShowOpenCard.
            if (0 <= index && index < m_CardOpenAry.Length)
            {
                m_CardOpenAry[index].gameObject.SetActive(true);
                m_CardOpenAry[index].sprite = back;
                m_CardOpenAry[index].SetNativeSize();
                m_CardDragAry[index].SetCardInactive();
            }
        }

        internal void ShowDisplayCards(int[] cardIndex)
        {
            // A null array hides all display cards and leaves the counter as it is.
            if (cardIndex == null)
            {
                HideDisplayCards();
                return;
            }

            // A count of 0 hides the counter panel before the cards are shown.
            SetHandCountText(0);
            // Shows at most as many cards as there are display slots: extra entries are ignored,
            // slots beyond the array are hidden, and shown cards take no touches.
            var dispCount = Mathf.Min(m_CardDisplayAry.Length, cardIndex.Length);
            for (var i = 0; i < dispCount; i++)
            {
                m_CardDisplayAry[i].SetCardIndex(cardIndex[i]);
                m_CardDisplayAry[i].SetCardActive();
                m_CardDisplayAry[i].SetItemTouchDisEnable();
            }

            for (var i = dispCount; i < m_CardDisplayAry.Length; i++)
            {
                m_CardDisplayAry[i].SetCardInactive();
            }
        }

        internal void SetDisplayCards(int[] cardIndex)
        {
            // Same steps as ShowDisplayCards.
            if (cardIndex == null)
            {
                HideDisplayCards();
                return;
            }

            SetHandCountText(0);
            var dispCount = Mathf.Min(m_CardDisplayAry.Length, cardIndex.Length);
            for (var i = 0; i < dispCount; i++)
            {
                m_CardDisplayAry[i].SetCardIndex(cardIndex[i]);
                m_CardDisplayAry[i].SetCardActive();
                m_CardDisplayAry[i].SetItemTouchDisEnable();
            }

            for (var i = dispCount; i < m_CardDisplayAry.Length; i++)
            {
                m_CardDisplayAry[i].SetCardInactive();
            }
        }

        internal void HideDisplayCards()
        {
            for (var i = 0; i < m_CardDisplayAry.Length; i++)
            {
                m_CardDisplayAry[i].SetCardInactive();
            }
        }

        internal void HideDisplayCardsAll()
        {
            for (var i = 0; i < m_CardDisplayAry.Length; i++)
            {
                m_CardDisplayAry[i].SetCardInactive();
            }
        }

        internal void EnableDragTurn()
        {
            // Same effect as BeginMyDragTurn.
            _isMyDragTurn = true;
        }

        internal UIGame42Card PrepareFlyCardFromCounter()
        {
            // Same checks and placement over the counter as PrepareFlyCardAtHandCount.
            if (m_FlyCard == null)
                return null;
            if (m_HandCardCntTxt == null)
                return null;
            m_FlyCard.SetCardActive();
            m_FlyCard.ShowCard();
            m_FlyCard.SetLocalPosition(Vector2.zero);
            m_FlyCard.SetLocalEulerAngle(Vector3.zero);
            m_FlyCard.transform.parent.SetParent(m_HandCardCntTxt.transform.parent.parent);
            m_FlyCard.transform.parent.position = m_HandCardCntTxt.transform.parent.position;
            m_FlyCard.transform.parent.rotation = m_HandCardCntTxt.transform.parent.rotation;
            m_FlyCard.transform.parent.localScale = m_HandCardCntTxt.transform.parent.localScale;
            m_FlyCard.transform.parent.gameObject.SetActive(true);
            return m_FlyCard;
        }

        internal void SetHandCountDisplay(int count)
        {
            if (m_HandCardCntTxt != null)
            {
                // Same visibility rule as SetHandCountText.
                m_HandCardCntTxt.transform.parent.gameObject.SetActive(_enType == PlayerTurnState.Watch && 0 != count);
                m_HandCardCntTxt.text = count.ToString();
            }

            if (m_HandCardLastOneGo != null)
            {
                m_HandCardLastOneGo.SetActive(false);
            }
        }

        internal void HideFlyCard()
        {
            // Hides the fly card's parent; a null fly card is skipped.
            if (m_FlyCard != null)
                m_FlyCard.transform.parent.gameObject.SetActive(false);
        }

        internal void HideFlyCardRoot()
        {
            if (m_FlyCard != null)
                m_FlyCard.transform.parent.gameObject.SetActive(false);
        }

        internal void ResumeMyDragTurn()
        {
            // Re-applies the stored put options to restore the touch filter, but only during the
            // local turn.
            if (_isMyDragTurn)
            {
                SetTableOptions(_isFirstTurn, _tableLeftPutPoint, _tableRightPutPoint);
            }
        }

        internal void ResumeDragTurnIfMine()
        {
            // Same check and step as ResumeMyDragTurn.
            if (_isMyDragTurn)
            {
                SetTableOptions(_isFirstTurn, _tableLeftPutPoint, _tableRightPutPoint);
            }
        }

        /// <summary>
        /// 计算每张卡片应该摆位 对外接口
        /// </summary>
        internal void RefreshCardLayout()
        {
            // Same layout and height as RecalculateCardSlots.
            if (m_CardDragAry.Length > 0)
            {
                _cardPstLst.Clear();
                _cardWorldPst.Clear();
                var pPos = new Vector2(40, 0);
                var distanxe = new Vector2(_cardWidth, 0);
                var halfW = distanxe / 2;
                for (var i = 0; i < m_CardDragAry.Length; i++)
                {
                    _cardPstLst.Add(pPos + distanxe * i);
                    m_CardDragAry[i].SetLocalPosition(_cardPstLst[i]);
                    _cardWorldPst.Add(m_CardDragAry[i].transform.parent.TransformPoint(m_CardDragAry[i].GetLocalPosition() + halfW));
                }

                _cardHeight = m_CardDragAry[0].GetWorldScale().y * 2 * transform.lossyScale.y;
            }
        }

        internal UIGame42Card PrepareFlyCardAtSlot(int index)
        {
            // index must be a valid slot. The fly card is placed over that slot's card by taking
            // its parent and copying its world position and rotation and its local scale.
            if (m_FlyCard == null)
                return null;
            if (index < 0 || m_CardDragAry.Length <= index)
                return null;
            m_FlyCard.SetCardActive();
            m_FlyCard.ShowCard();
            m_FlyCard.SetLocalPosition(Vector2.zero);
            m_FlyCard.SetLocalEulerAngle(Vector3.zero);
            // The card's own scale is reset so only the copied parent scale applies.
            m_FlyCard.SetLocalScale(Vector3.one);
            m_FlyCard.transform.parent.SetParent(m_CardDragAry[index].transform.parent);
            m_FlyCard.transform.parent.position = m_CardDragAry[index].transform.position;
            m_FlyCard.transform.parent.rotation = m_CardDragAry[index].transform.rotation;
            m_FlyCard.transform.parent.localScale = m_CardDragAry[index].transform.localScale;
            m_FlyCard.transform.parent.gameObject.SetActive(true);
            return m_FlyCard;
        }

        internal UIGame42Card PrepareFlyCardFromSlot(int index)
        {
            // Same checks and placement as PrepareFlyCardAtSlot.
            if (m_FlyCard == null)
                return null;
            if (index < 0 || m_CardDragAry.Length <= index)
                return null;
            m_FlyCard.SetCardActive();
            m_FlyCard.ShowCard();
            m_FlyCard.SetLocalPosition(Vector2.zero);
            m_FlyCard.SetLocalEulerAngle(Vector3.zero);
            m_FlyCard.SetLocalScale(Vector3.one);
            m_FlyCard.transform.parent.SetParent(m_CardDragAry[index].transform.parent);
            m_FlyCard.transform.parent.position = m_CardDragAry[index].transform.position;
            m_FlyCard.transform.parent.rotation = m_CardDragAry[index].transform.rotation;
            m_FlyCard.transform.parent.localScale = m_CardDragAry[index].transform.localScale;
            m_FlyCard.transform.parent.gameObject.SetActive(true);
            return m_FlyCard;
        }

        internal void PrepareCardsBefore(int count)
        {
            // Accepts 0 through the pool size. The first count slots are activated and made
            // touchable, and later slots keep their current state.
            if (count < 0 || m_CardDragAry.Length < count)
            {
                return;
            }

            for (var i = 0; i < count; i++)
            {
                m_CardDragAry[i].SetCardActive();
                m_CardDragAry[i].SetItemTouchEnable();
            }
        }

        internal void SetHandCards(int[] cards)
        {
            // Same rules as SetHandCardsFrom.
            _cards = cards;
            var drawLimit = Mathf.Min(m_CardDragAry.Length, cards.Length);
            for (var i = 0; i < drawLimit; i++)
            {
                m_CardDragAry[i].SetCardActive();
                m_CardDragAry[i].SetItemTouchEnable();
                m_CardDragAry[i].SetCardIndex(cards[i]);
            }

            for (var i = drawLimit; i < m_CardDragAry.Length; i++)
            {
                m_CardDragAry[i].SetCardInactive();
            }
        }

        internal void ResetCardSlots()
        {
            // Same snap and precondition as ResetCardPositions.
            for (var i = 0; i < m_CardDragAry.Length; i++)
            {
                m_CardDragAry[i].SetLocalPosition(_cardPstLst[i]);
            }
        }

        internal void EnableCardsUpTo(int count)
        {
            // Same range rule and effect as PrepareCardsBefore.
            if (count < 0 || m_CardDragAry.Length < count)
            {
                return;
            }

            for (var i = 0; i < count; i++)
            {
                m_CardDragAry[i].SetCardActive();
                m_CardDragAry[i].SetItemTouchEnable();
            }
        }

        internal void ApplyCardsBefore(int count)
        {
            // Accepts 0 through the pool size minus one; a count equal to the pool size returns
            // without change. Slots are switched on or off without ShowCard or touch changes.
            if (count < 0 || m_CardDragAry.Length <= count)
            {
                return;
            }

            for (var i = 0; i < count; i++)
            {
                m_CardDragAry[i].SetCardActive();
            }

            for (var i = count; i < m_CardDragAry.Length; i++)
            {
                m_CardDragAry[i].SetCardInactive();
            }
        }

        internal void ShowCardsFromLimit(int count)
        {
            // Same range rule and effect as ApplyCardsBefore.
            if (count < 0 || m_CardDragAry.Length <= count)
            {
                return;
            }

            for (var i = 0; i < count; i++)
            {
                m_CardDragAry[i].SetCardActive();
            }

            for (var i = count; i < m_CardDragAry.Length; i++)
            {
                m_CardDragAry[i].SetCardInactive();
            }
        }

        internal void EnableAllDragCards()
        {
            // Only in Play; it enables touch on every slot regardless of the table end values.
            if (_enType != PlayerTurnState.Play)
            {
                return;
            }

            for (var i = 0; i < m_CardDragAry.Length; i++)
            {
                m_CardDragAry[i].SetItemTouchEnable();
            }
        }

        internal void EnableDraggableCards()
        {
            // Same gating and effect as EnableAllDragCards.
            if (_enType != PlayerTurnState.Play)
            {
                return;
            }

            for (var i = 0; i < m_CardDragAry.Length; i++)
            {
                m_CardDragAry[i].SetItemTouchEnable();
            }
        }
    }
}
