/*
 * Drives a 3D card table view: a card holder, a player panel and two chip stacks per seat (the
 * seat's own chips and the chips it has put forward), up to three pool stacks, a pile of face-down
 * cards in the middle, a dealer marker and a pot counter. One of the setup methods must run first.
 * It sizes every per-seat array to the table capacity and binds each scene object whose open flag
 * is 1 to the next seat slot. Most methods take a server chair id, turn it into a slot through
 * TryMapChair and forward to that slot's card, chip or panel object, so an unknown chair is
 * ignored. Chip moves are flights between stacks whose callbacks update the target stack and
 * panel, and each move first cancels flights still running on the stacks it touches.
 */
using DG.Tweening;
using ClientProto;
using DominoProto;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace PointGame
{
    internal sealed class Point3DController : MonoBehaviour
    {
        [HeaderAttribute("Card")]
        [SerializeField]
        private Mesh[] m_CardMesh = new Mesh[1];
        /// <summary>
        /// Seconds between seats when cards are dealt. Seat k waits k times this, and the whole
        /// round is given the seat count times this.
        /// </summary>
        private float _CARD_INTERVALS_ = 0.25f;

        [HeaderAttribute("Chips")]
        [SerializeField]
        private Mesh[] m_ChipsMesh = new Mesh[1];

        /// <summary>
        /// Chip denominations in ascending order. The index of a value is also the index of its
        /// mesh in m_ChipsMesh, so ComputeChipHeap needs that array to hold an entry for every
        /// index it reaches.
        /// </summary>
        internal long[] _CHIPS_FIXED_VALUE_ = new long[]{
            1, 2, 5, 10, 20, 50, 100, 200, 500, 1000,
            2000, 5000, 10000, 20000, 50000, 100000,
            200000, 500000, 1000000, 2000000, 5000000,
            10000000, 20000000, 50000000, 100000000, 200000000,
            500000000, 1000000000, 2000000000, 5000000000, 10000000000,
            20000000000, 50000000000
        };

        /// <summary>
        /// Ceiling of each chip heap, lowest first. The length (3) is also the number of heaps and
        /// the number of exit positions asked from a stack when chips fly to it.
        /// </summary>
        internal long[] _CHIPS_HEAP_CLIP_ = new long[]{
            100000, 100000000, 100000000000
        };

        [SerializeField]
        private Point3DCard[] m_CardItems;

        [SerializeField]
        private Transform m_MidCardTF;

        [SerializeField]
        private Point3DChips[] m_PlayerChipsItems;

        [SerializeField]
        private Point3DChips[] m_SendChipsItems;

        [SerializeField]
        private Point3DChips[] m_PoolChipsItems;

        [HeaderAttribute("Chair")]
        [SerializeField]
        private Point3DPlayerInfo[] m_PlayerInfoItems;

        [HeaderAttribute("Text In Table")]
        [SerializeField]
        private TextMesh m_TableChipPoolCountText;

        [HeaderAttribute("D in table")]
        [SerializeField]
        private GameObject m_DGo;

        /// <summary>
        /// Face-down cards shown in the middle. Only the first four per seat are used, and setup
        /// hides the rest.
        /// </summary>
        [SerializeField]
        private GameObject[] m_FakeCardInMid;

        [HeaderAttribute("Card point in table")]
        [SerializeField]
        private Material m_RedMaterial;
        [SerializeField]
        private Material m_GreenMaterial;

        /// <summary>
        /// Seats whose cards sit in the middle pile, in pile order. A seat's position in this list
        /// is the hand card id passed to its holder, so removing a seat shifts every later seat
        /// down by one.
        /// </summary>
        private List<int> _midCardIndexLst = new List<int>();
        /// <summary>
        /// Card holders by seat slot, not by server chair, filled in the order the open positions
        /// appear in m_CardItems.
        /// </summary>
        private Point3DCard[] _playerCardByChairId;
        private ChipPair[] _playerChips;
        /// <summary>
        /// Pool stacks, bound only by Init and InitTableAndLog.
        /// </summary>
        private Point3DChips[] _tableChips;
        private Point3DPlayerInfo[] _playerInfo;
        /// <summary>
        /// Number of middle fake cards now shown, kept between 0 and the cap by the show and hide
        /// methods.
        /// </summary>
        private int _curFakeCardInMidShowCount;
        /// <summary>
        /// Cap on shown fake cards, four per seat, set by the one-time setup.
        /// </summary>
        private int _curFakeCardInMidMaxCount;
        /// <summary>
        /// Seat slot last given the dealer marker, written when the move starts.
        /// </summary>
        private int _curDIndex;
        /// <summary>
        /// Seat count from the last setup. TryMapChair rejects chairs at or past it, so before
        /// setup (value 0) every chair-based call returns early.
        /// </summary>
        private int _tableMaxCapacity;
        /// <summary>
        /// Server chair to seat slot. It is identity after setup until RotateChairMap changes it.
        /// </summary>
        private int[] _chair2ItemMap;
        /// <summary>
        /// Running dealer-marker tween, killed before a new move so two moves never race, and
        /// cleared when a move ends.
        /// </summary>
        private Tweener _dFlyTw;

        /// <summary>
        /// Both chip stacks of one seat. As a struct stored in an array, it is changed through the
        /// array element itself, and a copy held in a local would leave the stored pair unchanged.
        /// </summary>
        private struct ChipPair
        {
            internal Point3DChips PlayerChips;

            internal Point3DChips SendChips;

            /// <summary>
            /// Passes the controller to both stacks, so both references must be set before this is
            /// called.
            /// </summary>
            internal void Init(Point3DController controller)
            {
                PlayerChips.Init(controller);
                SendChips.Init(controller);
            }
        }

        /// <summary>
        /// Sends the seat's cards to its place in the middle pile, appending the seat to the pile
        /// list when absent, and calls pqo(true) on its panel.
        /// </summary>
        internal void MoveCardToMid(int chairId, bool animate = false)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            int handCardID = GetMidCardIndex(chairId);
            _playerCardByChairId[chairId].pmf(handCardID, m_MidCardTF.position, animate);
            _playerInfo[chairId].pqo(true);
        }

        /// <summary>
        /// Pads the count to nine digits and adds commas at fixed places: 12345 becomes 000012345,
        /// then 000,012345, then 000,012,345. The second insert counts the first comma, hence 7
        /// rather than 6.
        /// </summary>
        internal void SetTableChipPoolText(long count)
        {
            if (m_TableChipPoolCountText != null)
            {
                StringBuilder stringBuilder = new StringBuilder(count.ToString().PadLeft(9, '0'));
                stringBuilder.Insert(3, ',');
                stringBuilder.Insert(7, ',');
                m_TableChipPoolCountText.text = stringBuilder.ToString();
            }
        }

        /// <summary>
        /// Flies every seat's forward stack into one pool. All callbacks share the local flag sent,
        /// so the pool gets amount and onComplete runs once, on the first callback that reports
        /// done. Callbacks with done false change nothing, and an index outside 0 to 2 does nothing
        /// at all.
        /// </summary>
        internal void BroadcastPoolChips(int poolIndex, long amount, bool animate, Action onComplete)
        {
            bool sent;
            if (!IsValidPoolIndex(poolIndex))
            {
                return;
            }
            // Stops every flight still running so an older callback cannot change a stack during
            // this move.
            CancelAllChipFlights();
            sent = false;
            for (int i = 0; i < _playerChips.Length; i++)
            {
                _playerChips[i].SendChips.FlyChipsOut(animate, _tableChips[poolIndex].GetChipExitPositions(_CHIPS_HEAP_CLIP_.Length), delegate (bool done)
                {
                    if (done && !sent)
                    {
                        _tableChips[poolIndex].AddChipsAndRefresh(amount);
                        sent = true;
                        if (onComplete != null)
                        {
                            onComplete();
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Numbers two-digit values whose ones digit is not below the tens digit, row by row, with
        /// row t holding 7 − t entries. For 23 the rows before add 7 + 6 = 13 and the offset 3 − 2
        /// adds 1, giving 14. For 11 the result is 7 + 0 = 7, and 6 gives 6.
        /// </summary>
        internal Mesh GetCardMesh(int cardValue)
        {
            int meshIndex = 0;
            int tens = cardValue / 10;
            for (int i = 0; i < tens; i++)
            {
                // Skips the earlier rows: row i holds 7 − i entries.
                meshIndex += 7 - i;
            }
            // Offset within the row. Each row starts where the ones digit equals the tens digit,
            // hence the subtraction.
            meshIndex += cardValue % 10 - tens;
            // The result is clamped to the meshes' indexes, 0 to m_CardMesh.Length - 1.
            meshIndex = Mathf.Clamp(meshIndex, 0, m_CardMesh.Length - 1);
            return m_CardMesh[meshIndex];
        }

        /// <summary>
        /// Cancels every flight first so no callback refills a forward stack after it is reset.
        /// </summary>
        internal void ClearSendChips()
        {
            CancelAllChipFlights();
            for (int i = 0; i < _playerChips.Length; i++)
            {
                _playerChips[i].SendChips.ResetChips();
            }
        }

        /// <summary>
        /// Forwards both values to the mapped seat's panel through pqj. An unmapped chair is
        /// ignored.
        /// </summary>
        internal void UpdatePlayerInfo(int chairId, int primary, int secondary)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerInfo[chairId].pqj(primary, secondary);
        }

        /// <summary>
        /// Deals in two phases: a share of preDealtCount placed at once, then count cards dealt
        /// with a stagger per seat. The chairIds array is changed in place, so each entry becomes
        /// its seat slot and a chair outside the capacity becomes slot 0. containsSelf is decided
        /// from the server ids before they are mapped, by comparing them with the lobby's bkv()
        /// value.
        /// </summary>
        internal void DealCardsToSeats(int[] chairIds, int[] myCards, int startIndex, int count, int preDealtCount, bool animate)
        {
            if (chairIds == null)
            {
                return;
            }
            bool containsSelf = false;
            for (int i = 0; i < chairIds.Length; i++)
            {
                if (!containsSelf)
                {
                    containsSelf = chairIds[i] == LMMonoSingleton<LobbyManager>.GetInstance().bkv();
                }
                if (!TryMapChair(ref chairIds[i]))
                {
                    chairIds[i] = 0;
                }
            }

            int seatCount = chairIds.Length;
            float delay = 0f;
            if (preDealtCount > 0)
            {
                // Each seat gets the ceiling of the pre-dealt cards over the seat count, so 5
                // cards over 2 seats gives 3 each. The staggered phase then starts after those
                // cards, and count drops by the same share.
                int perSeat = Mathf.CeilToInt(preDealtCount / (float)chairIds.Length);
                for (int j = 0; j < seatCount; j++)
                {
                    _playerCardByChairId[chairIds[j]].pmd(animate, startIndex, perSeat, false, 0f, 0f, false, false);
                }
                startIndex += perSeat;
                count -= perSeat;
            }
            if (count > 0)
            {
                // Seat k waits k intervals, so three seats get delays 0, 0.25 and 0.5 and a total
                // of 0.75.
                float totalDelay = _CARD_INTERVALS_ * chairIds.Length;
                for (int k = 0; k < chairIds.Length; k++)
                {
                    delay = _CARD_INTERVALS_ * k;
                    // The seventh argument is true only for the holder bound to m_CardItems[0],
                    // and only when myCards holds at least one card.
                    _playerCardByChairId[chairIds[k]].pmd(animate, startIndex, count, true, delay, totalDelay, _playerCardByChairId[chairIds[k]] == m_CardItems[0] && myCards != null && myCards.Length > 0, containsSelf);
                }
            }
            // Dealt seats leave the middle pile list, so the pile indexes of the seats left behind
            // shift down.
            for (int l = 0; l < chairIds.Length; l++)
            {
                RemoveMidCardIndex(chairIds[l]);
            }
            if (myCards != null)
            {
                // The values of the player's own cards go to m_CardItems[0] after all the deal
                // calls.
                m_CardItems[0].pme(myCards);
            }
        }

        /// <summary>
        /// Sets the forward stack to bet with no state, then returns the seat's cards to the pile,
        /// empties its own stack and re-inits the panel. AddSeatBetAlt maps the chair itself, so it
        /// is given the server id. The panel is also given the server id, not the slot.
        /// </summary>
        internal void ResetSeatWithBet(int chairId, long bet)
        {
            int originalChairId = chairId;
            AddSeatBetAlt(vy.NONE, chairId, bet);
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerCardByChairId[chairId].pmf(GetMidCardIndex(chairId), m_MidCardTF.position, false);
            _playerChips[chairId].PlayerChips.ResetChips();
            _playerInfo[chairId].Init(originalChairId);
            _playerInfo[chairId].pql();
        }

        /// <summary>
        /// Lowers the shown count by count, stopping at zero, and turns items off from the top
        /// down. From 6 shown, hiding 4 turns off items 5, 4, 3 and 2 and leaves 2.
        /// </summary>
        internal void HideMidFakeCards(int count)
        {
            if (m_FakeCardInMid == null)
            {
                return;
            }
            int showCount = _curFakeCardInMidShowCount - count;
            if (showCount < 0)
            {
                showCount = 0;
            }
            // Indexes at or past the cap or the array length end the loop, and the new count is
            // stored either way.
            for (int i = _curFakeCardInMidShowCount - 1; i >= showCount; i--)
            {
                if (i >= _curFakeCardInMidMaxCount)
                {
                    break;
                }
                if (i < 0)
                {
                    break;
                }
                if (i >= m_FakeCardInMid.Length)
                {
                    break;
                }
                m_FakeCardInMid[i].SetActive(false);
            }
            _curFakeCardInMidShowCount = showCount;
        }

        /// <summary>
        /// Visits slots in order, giving each a pile index and removing it from the pile list when
        /// its holder's pmc returns true. A removal shifts the index read for later slots in the
        /// same pass.
        /// </summary>
        internal void RefreshCardPositions()
        {
            for (int i = 0; i < _playerCardByChairId.Length; i++)
            {
                int handCardID = GetMidCardIndex(i);
                if (_playerCardByChairId[i].pmc(handCardID, m_MidCardTF.position))
                {
                    RemoveMidCardIndex(i);
                }
            }
        }

        /// <summary>
        /// Point 9 gets the red material and any other value gets the green one.
        /// </summary>
        internal Material GetMaterialForValue(int point)
        {
            if (point == 9)
            {
                return m_RedMaterial;
            }
            return m_GreenMaterial;
        }

        /// <summary>
        /// Splits amount into up to three heaps by the ceilings in _CHIPS_HEAP_CLIP_, lays each
        /// heap out greedily as chip meshes and returns the total chip count. For 250000 the heaps
        /// are 50000 and 200000. The first becomes five chips of index 12 (10000) and the second
        /// four of index 14 (50000), so 9 is returned.
        /// </summary>
        internal int ComputeChipHeap(long amount, out long[] heaps, out Mesh[][] meshes)
        {
            // A zero or negative amount gives empty arrays and no chips.
            if (amount <= 0)
            {
                heaps = new long[0];
                meshes = new Mesh[0][];
                return 0;
            }
            heaps = new long[_CHIPS_HEAP_CLIP_.Length];
            meshes = null;
            // Number of heaps used. The meshes array is sized from it.
            int heapCount = -1;
            long rest = amount;
            for (int i = 0; i < _CHIPS_HEAP_CLIP_.Length; i++)
            {
                if (rest > 0)
                {
                    // Each heap takes the remainder below its ceiling, and a zero remainder counts
                    // as a full heap, so 100000 makes one heap of 100000 rather than an empty one.
                    // Whatever is left after the third heap goes into no heap.
                    heaps[i] = rest % _CHIPS_HEAP_CLIP_[i];
                    if (heaps[i] <= 0)
                    {
                        heaps[i] = _CHIPS_HEAP_CLIP_[i];
                    }
                    heapCount = i + 1;
                }
                else
                {
                    break;
                }
                rest -= heaps[i];
            }
            // This stays -1 only when no heap was filled.
            if (heapCount == -1)
            {
                Debug.LogError("error at calc heap array: " + amount);
                heaps = new long[0];
                meshes = new Mesh[0][];
                return 0;
            }
            // meshes has heapCount entries while the loop below walks all three heaps. An unused
            // heap holds 0, which gives chipKind 0 and skips the write, so no index past the end
            // is touched. A heap of 1 also gives chipKind 0 and leaves its entry null.
            meshes = new Mesh[heapCount][];
            int chipKind = 0;
            long remain = 0;
            int chipCount = 0;
            List<Mesh> list = new List<Mesh>();
            for (int j = 0; j < heaps.Length; j++)
            {
                chipKind = 0;
                remain = heaps[j];
                // chipKind counts the leading denominations below both the heap ceiling and the
                // heap itself. For a heap of 50000 these are indexes 0 to 13, so chipKind is 14.
                for (int k = 0; k < _CHIPS_FIXED_VALUE_.Length; k++)
                {
                    if (_CHIPS_HEAP_CLIP_[j] <= _CHIPS_FIXED_VALUE_[k] || remain <= _CHIPS_FIXED_VALUE_[k])
                    {
                        break;
                    }
                    chipKind++;
                }
                if (chipKind != 0)
                {
                    if (chipKind > 0)
                    {
                        // After the decrement the greedy pass starts one index lower still, at
                        // chipKind − 1. For 50000, 14 becomes 13 and the pass starts at index 12
                        // (10000).
                        chipKind--;
                    }
                    list.Clear();
                    int l = chipKind - 1;
                    // Takes the largest allowed chip while it fits, then steps down. Index 0 is
                    // worth 1, so the heap always reaches zero. For a heap of 3, chipKind 2
                    // becomes 1 and three chips of index 0 are added.
                    while (l >= 0)
                    {
                        if (remain >= _CHIPS_FIXED_VALUE_[l])
                        {
                            remain -= _CHIPS_FIXED_VALUE_[l];
                            list.Add(m_ChipsMesh[l]);
                            // The count runs across all heaps, so the return value is the number
                            // of chips on the whole stack.
                            chipCount++;
                        }
                        else
                        {
                            l--;
                        }
                    }
                    meshes[j] = list.ToArray();
                }
            }
            return chipCount;
        }

        /// <summary>
        /// Moves the dealer marker to the point pqn() gives for the seat, over 0.5 s when animate
        /// is set. A running move is killed without completing, so its OnComplete never places the
        /// marker at the old target. Nothing happens for an unmapped chair or a missing marker.
        /// </summary>
        internal void MoveDotToSeat(int chairId, bool animate)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            if (m_DGo == null)
            {
                return;
            }
            if (_dFlyTw != null)
            {
                _dFlyTw.Kill(false);
            }
            Vector3 vector = _playerInfo[chairId].pqn();
            if (animate)
            {
                _dFlyTw = m_DGo.transform.DOMove(vector, 0.5f, false).OnComplete(delegate
                {
                    // Sets the exact position at the end and clears the tween field so the next
                    // call has nothing to kill.
                    PlaceDealerMarker(vector);
                    _dFlyTw = null;
                });
            }
            else
            {
                PlaceDealerMarker(vector);
            }
            // Recorded at once, even while the tween is still running.
            _curDIndex = chairId;
        }

        /// <summary>
        /// Forwards the cards and count to the seat's holder through pmi.
        /// </summary>
        internal void SetSeatHandCards(int chairId, int[] cards, int count)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerCardByChairId[chairId].pmi(cards, count);
        }

        /// <summary>
        /// Replaces chairId with its seat slot and returns true. A chair outside 0 to capacity − 1
        /// is left as it was and false is returned. Callers index every per-seat array with the new
        /// value.
        /// </summary>
        private bool TryMapChair(ref int chairId)
        {
            if (chairId < 0 || chairId >= _tableMaxCapacity)
            {
                return false;
            }
            chairId = _chair2ItemMap[chairId];
            return true;
        }

        /// <summary>
        /// Same steps as HideMidFakeCards. HideAllCards calls this one with the full cap.
        /// </summary>
        internal void HideFakeCards(int count)
        {
            if (m_FakeCardInMid == null)
            {
                return;
            }
            int showCount = _curFakeCardInMidShowCount - count;
            if (showCount < 0)
            {
                showCount = 0;
            }
            for (int i = _curFakeCardInMidShowCount - 1; i >= showCount; i--)
            {
                if (i >= _curFakeCardInMidMaxCount)
                {
                    break;
                }
                if (i < 0)
                {
                    break;
                }
                if (i >= m_FakeCardInMid.Length)
                {
                    break;
                }
                m_FakeCardInMid[i].SetActive(false);
            }
            _curFakeCardInMidShowCount = showCount;
        }

        /// <summary>
        /// Rotates so that server chair startChair lands on slot 0. For example, with capacity 5
        /// and start 2 the map becomes [3,4,0,1,2]. The table must be set up first so the map
        /// exists.
        /// </summary>
        internal void RotateChairMap(int startChair)
        {
            // Only the map changes. Holders, panels and stacks stay bound to their slots, so later
            // chair-based calls land on other slots.
            int index = 0;
            for (int i = startChair; i < _tableMaxCapacity; i++)
            {
                _chair2ItemMap[i] = index;
                index++;
            }
            for (int j = 0; j < startChair; j++)
            {
                _chair2ItemMap[j] = index;
                index++;
            }
            // Logs the map as values each followed by " - ". For capacity 5 and start 2 the text
            // is "3 - 4 - 0 - 1 - 2 - ".
            string text = string.Empty;
            for (int k = 0; k < _chair2ItemMap.Length; k++)
            {
                text = text + _chair2ItemMap[k] + " - ";
            }
            Debug.Log(text);
        }

        /// <summary>
        /// Calls pmm(0, cards.Length, false) and then pmk(cards, open) on the seat's holder. The
        /// cards array must not be null, since its length is read first.
        /// </summary>
        internal void ShowSeatCards(int chairId, int[] cards, bool open = false)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerCardByChairId[chairId].pmm(0, cards.Length, false);
            _playerCardByChairId[chairId].pmk(cards, open);
        }

        /// <summary>
        /// Raises the shown count by count, capped at 4 × capacity, turning on the items from the
        /// old count up to one below the new one. From 0 with count 4, items 0 to 3 are turned on
        /// and the count becomes 4.
        /// </summary>
        internal void ShowFakeCards(int count)
        {
            if (m_FakeCardInMid == null)
            {
                return;
            }
            int showCount = _curFakeCardInMidShowCount + count;
            if (showCount > _curFakeCardInMidMaxCount)
            {
                showCount = _curFakeCardInMidMaxCount;
            }
            // The loop starts from the old count clamped into 0 to the cap, so a count already at
            // the cap turns nothing on.
            int start = Mathf.Clamp(_curFakeCardInMidShowCount, 0, _curFakeCardInMidMaxCount);
            for (int i = start; i < showCount; i++)
            {
                if (i >= _curFakeCardInMidMaxCount)
                {
                    break;
                }
                if (i < 0)
                {
                    break;
                }
                if (i >= m_FakeCardInMid.Length)
                {
                    break;
                }
                m_FakeCardInMid[i].SetActive(true);
            }
            _curFakeCardInMidShowCount = showCount;
        }

        /// <summary>
        /// Stops the pool's flight, then sets the pool stack to amount with no state. An index
        /// outside 0 to 2 does nothing.
        /// </summary>
        internal void AddPoolBet(int poolIndex, long amount)
        {
            if (!IsValidPoolIndex(poolIndex))
            {
                return;
            }
            _tableChips[poolIndex].CancelFlyAndRefresh();
            _tableChips[poolIndex].SetChipsState(vy.NONE, amount);
        }

        /// <summary>
        /// Serializes an empty CS_SUBS_SHOW_LAST_CARD with JsonUtility and sends it as a game
        /// message for the current game id through UIManager.baz.
        /// </summary>
        internal void SendShowLastCard()
        {
            string messageBody = JsonUtility.ToJson(new CS_SUBS_SHOW_LAST_CARD
            {
            });
            UIManager.baz(CommandCode.CMD_GAME_MESSAGE, RootForPointGame.php().mGameID, 16, messageBody);
        }

        /// <summary>
        /// Same steps as SetSeatHandCards.
        /// </summary>
        internal void SetSeatHandCardsAlt(int chairId, int[] cards, int count)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerCardByChairId[chairId].pmi(cards, count);
        }

        /// <summary>
        /// One-time setup: once _playerChips exists, later calls return at once, even with another
        /// capacity. It sets the fake-card cap to four per seat, hides the surplus cards and sizes
        /// the seat arrays. It then binds each scene object whose
        /// RootForPointGame.mSetOpenSet[capacity, j] flag is 1 to slots 0, 1, 2 and so on, with an
        /// identity chair map. Capacity must be 0 to 7.
        /// </summary>
        internal void InitTableAndLog(int capacity)
        {
            if (capacity < 0 || capacity > 7)
            {
                return;
            }
            if (m_CardItems == null)
            {
                return;
            }
            if (_playerChips != null)
            {
                return;
            }
            Debug.Log("-----------------init now-------------" + capacity + " " + Time.time);
            _tableMaxCapacity = capacity;
            _curFakeCardInMidMaxCount = _tableMaxCapacity * 4;
            // Items from four per seat onward are hidden, so capacity 5 hides index 20 onward.
            for (int i = _curFakeCardInMidMaxCount; i < m_FakeCardInMid.Length; i++)
            {
                m_FakeCardInMid[i].SetActive(false);
            }
            _playerInfo = new Point3DPlayerInfo[_tableMaxCapacity];
            _playerCardByChairId = new Point3DCard[_tableMaxCapacity];
            _chair2ItemMap = new int[_tableMaxCapacity];
            _playerChips = new ChipPair[_tableMaxCapacity];
            int seat = 0;
            int openFlag = 0;
            // The slot number grows only on open flags, so the number of 1 flags in the row must
            // not exceed capacity, which sizes the arrays.
            for (int j = 0; j < m_CardItems.Length; j++)
            {
                openFlag = RootForPointGame.mSetOpenSet[capacity, j];
                if (openFlag == 1)
                {
                    _playerCardByChairId[seat] = m_CardItems[j];
                    _playerCardByChairId[seat].Init(seat, this);
                    _playerCardByChairId[seat].plw();
                    _chair2ItemMap[seat] = seat;
                    _playerInfo[seat] = m_PlayerInfoItems[j];
                    _playerChips[seat].PlayerChips = m_PlayerChipsItems[j];
                    _playerChips[seat].SendChips = m_SendChipsItems[j];
                    _playerChips[seat].Init(this);
                    seat++;
                }
                else
                {
                    // Closed positions have their holder, panel and both stacks hidden.
                    m_CardItems[j].plx();
                    m_PlayerInfoItems[j].pqa();
                    m_PlayerChipsItems[j].DisableView();
                    m_SendChipsItems[j].DisableView();
                }
            }
            // Pool stacks are bound only here and in Init.
            _tableChips = new Point3DChips[m_PoolChipsItems.Length];
            for (int k = 0; k < m_PoolChipsItems.Length; k++)
            {
                _tableChips[k] = m_PoolChipsItems[k];
                _tableChips[k].Init(this);
            }
            // Gives every slot a pile index and moves its cards there without animation.
            LayoutPlayerCards(false);
        }

        /// <summary>
        /// Sends the same message as SendShowLastCard.
        /// </summary>
        internal void SendShowLastCardRequest()
        {
            string messageBody = JsonUtility.ToJson(new CS_SUBS_SHOW_LAST_CARD
            {
            });
            UIManager.baz(CommandCode.CMD_GAME_MESSAGE, RootForPointGame.php().mGameID, 16, messageBody);
        }

        /// <summary>
        /// Passes the card index and the three flags to pmj on the seat's holder.
        /// </summary>
        internal void SetSeatCardFlags(int chairId, int cardIndex, bool optionA = false, bool optionB = false, bool optionC = false)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerCardByChairId[chairId].pmj(cardIndex, optionA, optionB, optionC);
        }

        /// <summary>
        /// Same steps as SetSeatCardFlags.
        /// </summary>
        internal void SetSeatCardFlagsAlt(int chairId, int cardIndex, bool optionA = false, bool optionB = false, bool optionC = false)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerCardByChairId[chairId].pmj(cardIndex, optionA, optionB, optionC);
        }

        /// <summary>
        /// Hands the same info to every bound panel. Setup must have run, since _playerInfo is
        /// created there.
        /// </summary>
        internal void UpdateAllPlayerInfo(vx info)
        {
            for (int i = 0; i < _playerInfo.Length; i++)
            {
                _playerInfo[i].pqc(info);
            }
        }

        /// <summary>
        /// With a positive bet, chips fly from the seat's own stack toward its forward stack. Only
        /// when that finishes does the panel show chips and the forward stack grow by bet. With no
        /// bet, the forward stack takes the state mapped from betState and the panel updates at
        /// once.
        /// </summary>
        internal void ApplyPlayerBet(TexasBetState betState, int chairId, long chips, long bet, bool animate)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            // Stops flights on both of the seat's stacks first so an older callback cannot land
            // after this one.
            CancelSeatChipFlights(chairId);
            if (bet > 0)
            {
                _playerChips[chairId].PlayerChips.TryFlyPartialChips(chips, animate, _playerChips[chairId].SendChips.GetChipExitPositions(_CHIPS_HEAP_CLIP_.Length), delegate
                {
                    _playerInfo[chairId].pqh(chips);
                    _playerChips[chairId].SendChips.AddChipsAndRefresh(bet);
                });
                return;
            }
            _playerChips[chairId].SendChips.SetChipsState(ToChipsState(betState), bet);
            _playerInfo[chairId].pqh(chips);
        }

        /// <summary>
        /// Same steps as UpdateAllPlayerInfo.
        /// </summary>
        internal void UpdateAllPlayerInfoAlt(vx info)
        {
            for (int i = 0; i < _playerInfo.Length; i++)
            {
                _playerInfo[i].pqc(info);
            }
        }

        /// <summary>
        /// All-in, bet and raise share one chip state. Any bet state not listed falls back to
        /// BIG_BLIND.
        /// </summary>
        private vy ToChipsState(TexasBetState betState)
        {
            vy result;
            switch (betState)
            {
            case TexasBetState.enTPBetState_ALLIN:
            case TexasBetState.enTPBetState_BET:
            case TexasBetState.enTPBetState_RAISE:
                result = vy.RIASE;
                return result;
            case TexasBetState.enTPBetState_BIGBLIND:
                result = vy.BIG_BLIND;
                return result;
            case TexasBetState.enTPBetState_SMALLBLIND:
                result = vy.MIN_BLIND;
                return result;
            case TexasBetState.enTPBetState_CHECK:
                result = vy.CHECK;
                return result;
            case TexasBetState.enTPBetState_CALL:
                result = vy.CALL;
                return result;
            case TexasBetState.enTPBetState_FOLD:
                result = vy.FOLD;
                return result;
            }
            result = vy.BIG_BLIND;
            return result;
        }

        /// <summary>
        /// Binds seats for capacity like Init but runs on every call. It also calls plt(seat),
        /// pqb() and ShowChipsView on the bound objects, and leaves the pools and the fake-card cap
        /// as they were.
        /// </summary>
        internal void SetupTable(int capacity)
        {
            if (capacity < 0 || capacity > 7)
            {
                return;
            }
            if (m_CardItems == null)
            {
                return;
            }
            // Each call allocates new arrays, so the chair map returns to identity and any
            // rotation is lost.
            _tableMaxCapacity = capacity;
            _playerInfo = new Point3DPlayerInfo[_tableMaxCapacity];
            _playerCardByChairId = new Point3DCard[_tableMaxCapacity];
            _chair2ItemMap = new int[_tableMaxCapacity];
            _playerChips = new ChipPair[_tableMaxCapacity];
            int seat = 0;
            int openFlag = 0;
            for (int i = 0; i < m_CardItems.Length; i++)
            {
                openFlag = RootForPointGame.mSetOpenSet[capacity, i];
                if (openFlag == 1)
                {
                    _playerCardByChairId[seat] = m_CardItems[i];
                    _playerCardByChairId[seat].Init(seat, this);
                    _playerCardByChairId[seat].plt(seat);
                    _playerCardByChairId[seat].plw();
                    _chair2ItemMap[seat] = seat;
                    _playerInfo[seat] = m_PlayerInfoItems[i];
                    _playerInfo[seat].pqb();
                    _playerChips[seat].PlayerChips = m_PlayerChipsItems[i];
                    _playerChips[seat].PlayerChips.ShowChipsView();
                    _playerChips[seat].SendChips = m_SendChipsItems[i];
                    _playerChips[seat].SendChips.ShowChipsView();
                    _playerChips[seat].Init(this);
                    seat++;
                }
                else
                {
                    m_CardItems[i].plx();
                    m_PlayerInfoItems[i].pqa();
                    m_PlayerChipsItems[i].DisableView();
                    m_SendChipsItems[i].DisableView();
                }
            }
            LayoutPlayerCards(false);
        }

        /// <summary>
        /// Rebuilds the seat's own stack from member.jetton with no state and passes the member to
        /// the panel through pqd. A null member or an unmapped chair does nothing.
        /// </summary>
        internal void SyncRoomMember(RoomMember member)
        {
            if (member == null)
            {
                return;
            }
            int chairId = member.chair;
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            // Stops running flights so no callback changes the stack after it is rebuilt.
            CancelSeatChipFlights(chairId);
            _playerChips[chairId].PlayerChips.ResetChips();
            _playerChips[chairId].PlayerChips.SetChipsState(vy.NONE, member.jetton);
            _playerInfo[chairId].pqd(member);
        }

        /// <summary>
        /// Same steps as ShowSeatCards.
        /// </summary>
        internal void ShowSeatCardsOnce(int chairId, int[] cards, bool open = false)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerCardByChairId[chairId].pmm(0, cards.Length, false);
            _playerCardByChairId[chairId].pmk(cards, open);
        }

        /// <summary>
        /// Accepts 0 to 2. The bound is fixed rather than taken from _tableChips.
        /// </summary>
        private bool IsValidPoolIndex(int poolIndex)
        {
            if (poolIndex < 0 || poolIndex >= 3)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Empties both stacks of every slot from 0 to capacity − 1.
        /// </summary>
        internal void ClearAllSeatChips()
        {
            for (int i = 0; i < _tableMaxCapacity; i++)
            {
                _playerChips[i].PlayerChips.ResetChips();
                _playerChips[i].SendChips.ResetChips();
            }
        }

        /// <summary>
        /// Same steps as SyncRoomMember.
        /// </summary>
        internal void SyncRoomMemberAlt(RoomMember member)
        {
            if (member == null)
            {
                return;
            }
            int chairId = member.chair;
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            CancelSeatChipFlights(chairId);
            _playerChips[chairId].PlayerChips.ResetChips();
            _playerChips[chairId].PlayerChips.SetChipsState(vy.NONE, member.jetton);
            _playerInfo[chairId].pqd(member);
        }

        /// <summary>
        /// Same steps as MoveDotToSeat.
        /// </summary>
        internal void MoveDotToSeatFlag(int chairId, bool animate)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            if (m_DGo == null)
            {
                return;
            }
            if (_dFlyTw != null)
            {
                _dFlyTw.Kill(false);
            }
            Vector3 vector = _playerInfo[chairId].pqn();
            if (animate)
            {
                _dFlyTw = m_DGo.transform.DOMove(vector, 0.5f, false).OnComplete(delegate
                {
                    PlaceDealerMarker(vector);
                    _dFlyTw = null;
                });
            }
            else
            {
                PlaceDealerMarker(vector);
            }
            _curDIndex = chairId;
        }

        /// <summary>
        /// Checks the marker again because the tween callback runs after the first check.
        /// </summary>
        private void PlaceDealerMarker(Vector3 position)
        {
            if (m_DGo != null)
            {
                m_DGo.transform.position = position;
            }
        }

        /// <summary>
        /// Same steps as ResetSeatWithBet.
        /// </summary>
        internal void ResetSeatBetNone(int chairId, long bet)
        {
            int originalChairId = chairId;
            AddSeatBetAlt(vy.NONE, chairId, bet);
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerCardByChairId[chairId].pmf(GetMidCardIndex(chairId), m_MidCardTF.position, false);
            _playerChips[chairId].PlayerChips.ResetChips();
            _playerInfo[chairId].Init(originalChairId);
            _playerInfo[chairId].pql();
        }

        /// <summary>
        /// Stops flights on both stacks of a slot. It takes a slot, not a server chair.
        /// </summary>
        private void CancelSeatChipFlights(int seat)
        {
            _playerChips[seat].PlayerChips.CancelFlyAndRefresh();
            _playerChips[seat].SendChips.CancelFlyAndRefresh();
        }

        /// <summary>
        /// Clears every forward stack, then flies the pool chips to the seat. Once every pool has
        /// completed, chips are added to the seat, its panel is updated and the pot text is set to
        /// zero.
        /// </summary>
        internal void PushChipsToPool(int chairId, long mainAmount, long chips, long sideAmount, bool animate)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            // Clearing the forward stacks also cancels every pool flight, so no earlier callback
            // runs during this payout.
            ClearSendChipsAll();
            // The seat is credited once, when the last pool has reported (an empty one at once).
            int pending = _tableChips.Length;
            for (int i = 0; i < _tableChips.Length; i++)
            {
                // Every pool flies to the seat's own stack positions, and each callback lowers the
                // shared counter.
                _tableChips[i].FlyChipsOut(animate, _playerChips[chairId].PlayerChips.GetChipExitPositions(_CHIPS_HEAP_CLIP_.Length), delegate
                {
                    if (--pending > 0)
                    {
                        return;
                    }
                    _playerChips[chairId].PlayerChips.AddChipsAndRefresh(chips);
                    _playerInfo[chairId].pqi(chips, mainAmount, sideAmount);
                    // The pot counter shows zero only after the last pool arrives.
                    UpdateTableChipPoolText(0L);
                });
            }
        }

        /// <summary>
        /// Same steps as SetupTable.
        /// </summary>
        internal void SetupTableQuiet(int capacity)
        {
            if (capacity < 0 || capacity > 7)
            {
                return;
            }
            if (m_CardItems == null)
            {
                return;
            }
            _tableMaxCapacity = capacity;
            _playerInfo = new Point3DPlayerInfo[_tableMaxCapacity];
            _playerCardByChairId = new Point3DCard[_tableMaxCapacity];
            _chair2ItemMap = new int[_tableMaxCapacity];
            _playerChips = new ChipPair[_tableMaxCapacity];
            int seat = 0;
            int openFlag = 0;
            for (int i = 0; i < m_CardItems.Length; i++)
            {
                openFlag = RootForPointGame.mSetOpenSet[capacity, i];
                if (openFlag == 1)
                {
                    _playerCardByChairId[seat] = m_CardItems[i];
                    _playerCardByChairId[seat].Init(seat, this);
                    _playerCardByChairId[seat].plt(seat);
                    _playerCardByChairId[seat].plw();
                    _chair2ItemMap[seat] = seat;
                    _playerInfo[seat] = m_PlayerInfoItems[i];
                    _playerInfo[seat].pqb();
                    _playerChips[seat].PlayerChips = m_PlayerChipsItems[i];
                    _playerChips[seat].PlayerChips.ShowChipsView();
                    _playerChips[seat].SendChips = m_SendChipsItems[i];
                    _playerChips[seat].SendChips.ShowChipsView();
                    _playerChips[seat].Init(this);
                    seat++;
                }
                else
                {
                    m_CardItems[i].plx();
                    m_PlayerInfoItems[i].pqa();
                    m_PlayerChipsItems[i].DisableView();
                    m_SendChipsItems[i].DisableView();
                }
            }
            LayoutPlayerCards(false);
        }

        /// <summary>
        /// Calls pqk on the mapped seat's panel.
        /// </summary>
        internal void ClearPlayerInfo(int chairId)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerInfo[chairId].pqk();
        }

        /// <summary>
        /// Same steps as PushChipsToPool.
        /// </summary>
        internal void PushChipsToPoolAlt(int chairId, long mainAmount, long chips, long sideAmount, bool animate)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            ClearSendChipsAll();
            // The seat is credited once, when the last pool has reported (an empty one at once).
            int pending = _tableChips.Length;
            for (int i = 0; i < _tableChips.Length; i++)
            {
                _tableChips[i].FlyChipsOut(animate, _playerChips[chairId].PlayerChips.GetChipExitPositions(_CHIPS_HEAP_CLIP_.Length), delegate
                {
                    if (--pending > 0)
                    {
                        return;
                    }
                    _playerChips[chairId].PlayerChips.AddChipsAndRefresh(chips);
                    _playerInfo[chairId].pqi(chips, mainAmount, sideAmount);
                    UpdateTableChipPoolText(0L);
                });
            }
        }

        /// <summary>
        /// Calls pqf on every panel in the scene, bound or not.
        /// </summary>
        internal void RefreshAllInfo()
        {
            for (int i = 0; i < m_PlayerInfoItems.Length; i++)
            {
                m_PlayerInfoItems[i].pqf();
            }
        }

        /// <summary>
        /// Can return all cards to the middle pile, then cancels all flights, empties the forward
        /// stacks and calls pqo(false) on every bound panel.
        /// </summary>
        internal void ResetTable(bool layoutCards = true)
        {
            if (layoutCards)
            {
                LayoutPlayerCards(false);
            }
            ClearSendChipsAll();
            for (int i = 0; i < _playerInfo.Length; i++)
            {
                _playerInfo[i].pqo(false);
            }
        }

        /// <summary>
        /// Stops the seat's flights, then sets its forward stack to amount with state.
        /// </summary>
        internal void AddSeatBet(vy state, int chairId, long amount)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            CancelSeatChipFlights(chairId);
            _playerChips[chairId].SendChips.SetChipsState(state, amount);
        }

        /// <summary>
        /// Same steps as AddSeatBet. The bet-state and seat reset methods route through this one.
        /// </summary>
        internal void AddSeatBetAlt(vy state, int chairId, long amount)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            CancelSeatChipFlights(chairId);
            _playerChips[chairId].SendChips.SetChipsState(state, amount);
        }

        /// <summary>
        /// Same format as SetTableChipPoolText, so 0 shows as 000,000,000.
        /// </summary>
        internal void UpdateTableChipPoolText(long count)
        {
            if (m_TableChipPoolCountText != null)
            {
                StringBuilder stringBuilder = new StringBuilder(count.ToString().PadLeft(9, '0'));
                stringBuilder.Insert(3, ',');
                stringBuilder.Insert(7, ',');
                m_TableChipPoolCountText.text = stringBuilder.ToString();
            }
        }

        /// <summary>
        /// Same steps as DealCardsToSeats, including the in-place mapping of chairIds.
        /// </summary>
        internal void DealCardsToSeatsAsync(int[] chairIds, int[] myCards, int startIndex, int count, int preDealtCount, bool animate)
        {
            if (chairIds == null)
            {
                return;
            }
            bool containsSelf = false;
            for (int i = 0; i < chairIds.Length; i++)
            {
                if (!containsSelf)
                {
                    containsSelf = chairIds[i] == LMMonoSingleton<LobbyManager>.GetInstance().bkv();
                }
                if (!TryMapChair(ref chairIds[i]))
                {
                    chairIds[i] = 0;
                }
            }

            int seatCount = chairIds.Length;
            float delay = 0f;
            if (preDealtCount > 0)
            {
                int perSeat = Mathf.CeilToInt(preDealtCount / (float)chairIds.Length);
                for (int j = 0; j < seatCount; j++)
                {
                    _playerCardByChairId[chairIds[j]].pmd(animate, startIndex, perSeat, false, 0f, 0f, false, false);
                }
                startIndex += perSeat;
                count -= perSeat;
            }
            if (count > 0)
            {
                float totalDelay = _CARD_INTERVALS_ * chairIds.Length;
                for (int k = 0; k < chairIds.Length; k++)
                {
                    delay = _CARD_INTERVALS_ * k;
                    _playerCardByChairId[chairIds[k]].pmd(animate, startIndex, count, true, delay, totalDelay, _playerCardByChairId[chairIds[k]] == m_CardItems[0] && myCards != null && myCards.Length > 0, containsSelf);
                }
            }
            for (int l = 0; l < chairIds.Length; l++)
            {
                RemoveMidCardIndex(chairIds[l]);
            }
            if (myCards != null)
            {
                m_CardItems[0].pme(myCards);
            }
        }

        /// <summary>
        /// Gives every slot a pile index, appending missing slots in slot order, and moves its
        /// cards there. Slots are used directly, so the chair map plays no part.
        /// </summary>
        internal void LayoutPlayerCards(bool animate)
        {
            // Before setup there are no holders, and nothing happens.
            if (_playerCardByChairId == null)
            {
                return;
            }
            int handCardID = 0;
            for (int i = 0; i < _playerCardByChairId.Length; i++)
            {
                handCardID = GetMidCardIndex(i);
                _playerCardByChairId[i].pmf(handCardID, m_MidCardTF.position, animate);
            }
        }

        /// <summary>
        /// Maps the bet state to a chip state and sets the seat's forward stack to amount.
        /// </summary>
        internal void AddSeatBetByState(TexasBetState betState, int chairId, long amount)
        {
            AddSeatBetAlt(ToChipsState(betState), chairId, amount);
        }

        /// <summary>
        /// Hides the middle fake cards, then calls pma on every seat holder.
        /// </summary>
        internal void HideAllCards()
        {
            HideFakeCards(_curFakeCardInMidMaxCount);
            for (int i = 0; i < _playerCardByChairId.Length; i++)
            {
                _playerCardByChairId[i].pma();
            }
        }

        /// <summary>
        /// Turns on items 0 to cap − 1 and lays the cards out again. The array must hold at least
        /// cap items.
        /// </summary>
        internal void ShowAllFakeCards()
        {
            for (int i = 0; i < _curFakeCardInMidMaxCount; i++)
            {
                m_FakeCardInMid[i].SetActive(true);
            }
            LayoutPlayerCards(false);
        }

        /// <summary>
        /// Same steps as ClearAllSeatChips.
        /// </summary>
        internal void ClearAllSeatChipsAlt()
        {
            for (int i = 0; i < _tableMaxCapacity; i++)
            {
                _playerChips[i].PlayerChips.ResetChips();
                _playerChips[i].SendChips.ResetChips();
            }
        }

        /// <summary>
        /// Same steps as ShowAllFakeCards.
        /// </summary>
        internal void ShowAllFakeCardsAlt()
        {
            for (int i = 0; i < _curFakeCardInMidMaxCount; i++)
            {
                m_FakeCardInMid[i].SetActive(true);
            }
            LayoutPlayerCards(false);
        }

        /// <summary>
        /// Same algorithm as ComputeChipHeap: 250000 again gives heaps 50000 and 200000 and a count
        /// of 9.
        /// </summary>
        internal int ComputeChipHeapMeshes(long amount, out long[] heaps, out Mesh[][] meshes)
        {
            if (amount <= 0)
            {
                heaps = new long[0];
                meshes = new Mesh[0][];
                return 0;
            }
            heaps = new long[_CHIPS_HEAP_CLIP_.Length];
            meshes = null;
            int heapCount = -1;
            long rest = amount;
            for (int i = 0; i < _CHIPS_HEAP_CLIP_.Length; i++)
            {
                if (rest > 0)
                {
                    heaps[i] = rest % _CHIPS_HEAP_CLIP_[i];
                    if (heaps[i] <= 0)
                    {
                        heaps[i] = _CHIPS_HEAP_CLIP_[i];
                    }
                    heapCount = i + 1;
                }
                else
                {
                    break;
                }
                rest -= heaps[i];
            }
            if (heapCount == -1)
            {
                Debug.LogError("error at calc heap array: " + amount);
                heaps = new long[0];
                meshes = new Mesh[0][];
                return 0;
            }
            meshes = new Mesh[heapCount][];
            int chipKind = 0;
            long remain = 0;
            int chipCount = 0;
            List<Mesh> list = new List<Mesh>();
            for (int j = 0; j < heaps.Length; j++)
            {
                chipKind = 0;
                remain = heaps[j];
                for (int k = 0; k < _CHIPS_FIXED_VALUE_.Length; k++)
                {
                    if (_CHIPS_HEAP_CLIP_[j] <= _CHIPS_FIXED_VALUE_[k] || remain <= _CHIPS_FIXED_VALUE_[k])
                    {
                        break;
                    }
                    chipKind++;
                }
                if (chipKind != 0)
                {
                    if (chipKind > 0)
                    {
                        chipKind--;
                    }
                    list.Clear();
                    int l = chipKind - 1;
                    while (l >= 0)
                    {
                        if (remain >= _CHIPS_FIXED_VALUE_[l])
                        {
                            remain -= _CHIPS_FIXED_VALUE_[l];
                            list.Add(m_ChipsMesh[l]);
                            chipCount++;
                        }
                        else
                        {
                            l--;
                        }
                    }
                    meshes[j] = list.ToArray();
                }
            }
            return chipCount;
        }

        /// <summary>
        /// Same one-time setup as InitTableAndLog. Only the first call with a capacity from 0 to 7
        /// takes effect.
        /// </summary>
        internal void Init(int capacity)
        {
            if (capacity < 0 || capacity > 7)
            {
                return;
            }
            if (m_CardItems == null)
            {
                return;
            }
            if (_playerChips != null)
            {
                return;
            }
            Debug.Log("-----------------init now-------------" + capacity + " " + Time.time);
            _tableMaxCapacity = capacity;
            _curFakeCardInMidMaxCount = _tableMaxCapacity * 4;
            for (int i = _curFakeCardInMidMaxCount; i < m_FakeCardInMid.Length; i++)
            {
                m_FakeCardInMid[i].SetActive(false);
            }
            _playerInfo = new Point3DPlayerInfo[_tableMaxCapacity];
            _playerCardByChairId = new Point3DCard[_tableMaxCapacity];
            _chair2ItemMap = new int[_tableMaxCapacity];
            _playerChips = new ChipPair[_tableMaxCapacity];
            int seat = 0;
            int openFlag = 0;
            for (int j = 0; j < m_CardItems.Length; j++)
            {
                openFlag = RootForPointGame.mSetOpenSet[capacity, j];
                if (openFlag == 1)
                {
                    _playerCardByChairId[seat] = m_CardItems[j];
                    _playerCardByChairId[seat].Init(seat, this);
                    _playerCardByChairId[seat].plw();
                    _chair2ItemMap[seat] = seat;
                    _playerInfo[seat] = m_PlayerInfoItems[j];
                    _playerChips[seat].PlayerChips = m_PlayerChipsItems[j];
                    _playerChips[seat].SendChips = m_SendChipsItems[j];
                    _playerChips[seat].Init(this);
                    seat++;
                }
                else
                {
                    m_CardItems[j].plx();
                    m_PlayerInfoItems[j].pqa();
                    m_PlayerChipsItems[j].DisableView();
                    m_SendChipsItems[j].DisableView();
                }
            }
            _tableChips = new Point3DChips[m_PoolChipsItems.Length];
            for (int k = 0; k < m_PoolChipsItems.Length; k++)
            {
                _tableChips[k] = m_PoolChipsItems[k];
                _tableChips[k].Init(this);
            }
            LayoutPlayerCards(false);
        }

        /// <summary>
        /// Same rotation as RotateChairMap: startChair goes to slot 0, and the chairs before it
        /// follow after the last one.
        /// </summary>
        internal void RotateChairMapFrom(int startChair)
        {
            int index = 0;
            for (int i = startChair; i < _tableMaxCapacity; i++)
            {
                _chair2ItemMap[i] = index;
                index++;
            }
            for (int j = 0; j < startChair; j++)
            {
                _chair2ItemMap[j] = index;
                index++;
            }
            string text = string.Empty;
            for (int k = 0; k < _chair2ItemMap.Length; k++)
            {
                text = text + _chair2ItemMap[k] + " - ";
            }
            Debug.Log(text);
        }

        /// <summary>
        /// Same steps as MoveCardToMid.
        /// </summary>
        internal void MoveCardToMidAlt(int chairId, bool animate = false)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            int handCardID = GetMidCardIndex(chairId);
            _playerCardByChairId[chairId].pmf(handCardID, m_MidCardTF.position, animate);
            _playerInfo[chairId].pqo(true);
        }

        /// <summary>
        /// Same steps as ShowFakeCards.
        /// </summary>
        internal void RevealFakeCards(int count)
        {
            if (m_FakeCardInMid == null)
            {
                return;
            }
            int showCount = _curFakeCardInMidShowCount + count;
            if (showCount > _curFakeCardInMidMaxCount)
            {
                showCount = _curFakeCardInMidMaxCount;
            }
            int start = Mathf.Clamp(_curFakeCardInMidShowCount, 0, _curFakeCardInMidMaxCount);
            for (int i = start; i < showCount; i++)
            {
                if (i >= _curFakeCardInMidMaxCount)
                {
                    break;
                }
                if (i < 0)
                {
                    break;
                }
                if (i >= m_FakeCardInMid.Length)
                {
                    break;
                }
                m_FakeCardInMid[i].SetActive(true);
            }
            _curFakeCardInMidShowCount = showCount;
        }

        /// <summary>
        /// Same steps as AddSeatBetByState.
        /// </summary>
        internal void AddSeatBetByStateAlt(TexasBetState betState, int chairId, long amount)
        {
            AddSeatBetAlt(ToChipsState(betState), chairId, amount);
        }

        /// <summary>
        /// Same steps as BroadcastPoolChips. The shared sent flag again keeps the pool update and
        /// onComplete to one run.
        /// </summary>
        internal void BroadcastPoolChipsAlt(int poolIndex, long amount, bool animate, Action onComplete)
        {
            bool sent;
            if (!IsValidPoolIndex(poolIndex))
            {
                return;
            }
            CancelAllChipFlights();
            sent = false;
            for (int i = 0; i < _playerChips.Length; i++)
            {
                _playerChips[i].SendChips.FlyChipsOut(animate, _tableChips[poolIndex].GetChipExitPositions(_CHIPS_HEAP_CLIP_.Length), delegate (bool done)
                {
                    if (done && !sent)
                    {
                        _tableChips[poolIndex].AddChipsAndRefresh(amount);
                        sent = true;
                        if (onComplete != null)
                        {
                            onComplete();
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Rebuilds the seat's own stack at chips with no state and no animation, and shows the
        /// same value on the panel through pqh.
        /// </summary>
        internal void ApplySeatChips(int chairId, long chips)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            CancelSeatChipFlights(chairId);
            _playerChips[chairId].PlayerChips.ResetChips();
            _playerChips[chairId].PlayerChips.SetChipsState(vy.NONE, chips);
            _playerInfo[chairId].pqh(chips);
        }

        /// <summary>
        /// Same steps as AddPoolBet.
        /// </summary>
        internal void AddPoolBetSimple(int poolIndex, long amount)
        {
            if (!IsValidPoolIndex(poolIndex))
            {
                return;
            }
            _tableChips[poolIndex].CancelFlyAndRefresh();
            _tableChips[poolIndex].SetChipsState(vy.NONE, amount);
        }

        /// <summary>
        /// Re-inits the panel with the server chair id, empties both stacks and moves the cards to
        /// the seat's pile index without animation.
        /// </summary>
        internal void ResetSeatInfoAlt(int chairId)
        {
            int originalChairId = chairId;
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerInfo[chairId].Init(originalChairId);
            _playerChips[chairId].PlayerChips.ResetChips();
            _playerChips[chairId].SendChips.ResetChips();
            int handCardID = GetMidCardIndex(chairId);
            _playerCardByChairId[chairId].pmf(handCardID, m_MidCardTF.position, false);
        }

        /// <summary>
        /// Same steps as ApplyHisMember.
        /// </summary>
        internal void ApplyHisMemberAlt(hisMemberInfo member)
        {
            if (member == null)
            {
                return;
            }
            int iChairId = member.iChairId;
            if (!TryMapChair(ref iChairId))
            {
                return;
            }
            _playerInfo[iChairId].pqe(member);
            if (member.handCards == null || member.handCards.Length == 0 || member.betState == 1)
            {
                _playerCardByChairId[iChairId].pmf(GetMidCardIndex(iChairId), m_MidCardTF.position, false);
                return;
            }
            _playerCardByChairId[iChairId].pmi(member.handCards, member.handCards.Length);
        }

        /// <summary>
        /// Returns the seat's position in the pile list and appends the seat when it is absent.
        /// With the list [2, 0], seat 0 gives 1, while seat 4 is added and gives 2, so each lookup
        /// can grow the list.
        /// </summary>
        private int GetMidCardIndex(int seat)
        {
            int index = _midCardIndexLst.IndexOf(seat);
            if (index == -1)
            {
                index = _midCardIndexLst.Count;
                _midCardIndexLst.Add(seat);
            }
            return index;
        }

        /// <summary>
        /// Same steps as ApplyPlayerBet.
        /// </summary>
        internal void ApplyPlayerBetAlt(TexasBetState betState, int chairId, long chips, long bet, bool animate)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            CancelSeatChipFlights(chairId);
            if (bet > 0)
            {
                _playerChips[chairId].PlayerChips.TryFlyPartialChips(chips, animate, _playerChips[chairId].SendChips.GetChipExitPositions(_CHIPS_HEAP_CLIP_.Length), delegate
                {
                    _playerInfo[chairId].pqh(chips);
                    _playerChips[chairId].SendChips.AddChipsAndRefresh(bet);
                });
                return;
            }
            _playerChips[chairId].SendChips.SetChipsState(ToChipsState(betState), bet);
            _playerInfo[chairId].pqh(chips);
        }

        /// <summary>
        /// Same steps as ClearPlayerInfo.
        /// </summary>
        internal void ClearPlayerInfoAlt(int chairId)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerInfo[chairId].pqk();
        }

        /// <summary>
        /// Same steps as LayoutPlayerCards.
        /// </summary>
        internal void LayoutPlayerCardsAlt(bool animate)
        {
            if (_playerCardByChairId == null)
            {
                return;
            }
            int handCardID = 0;
            for (int i = 0; i < _playerCardByChairId.Length; i++)
            {
                handCardID = GetMidCardIndex(i);
                _playerCardByChairId[i].pmf(handCardID, m_MidCardTF.position, animate);
            }
        }

        /// <summary>
        /// Same mapping as GetCardMesh: 23 gives 14, and the result is clamped to the mesh array.
        /// </summary>
        internal Mesh LookupCardMesh(int cardValue)
        {
            int meshIndex = 0;
            int tens = cardValue / 10;
            for (int i = 0; i < tens; i++)
            {
                meshIndex += 7 - i;
            }
            meshIndex += cardValue % 10 - tens;
            meshIndex = Mathf.Clamp(meshIndex, 0, m_CardMesh.Length - 1);
            return m_CardMesh[meshIndex];
        }

        /// <summary>
        /// Passes the status to pqg on the mapped seat's panel.
        /// </summary>
        internal void SetChairStatus(int chairId, ChairStatus status)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerInfo[chairId].pqg(status);
        }

        internal void RefreshAllInfoAlt()
        {
            for (int i = 0; i < m_PlayerInfoItems.Length; i++)
            {
                m_PlayerInfoItems[i].pqf();
            }
        }

        /// <summary>
        /// Same steps as SetChairStatus.
        /// </summary>
        internal void SetChairStatusAlt(int chairId, ChairStatus status)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerInfo[chairId].pqg(status);
        }

        /// <summary>
        /// Drops the seat when present, so every later seat's pile index falls by one.
        /// </summary>
        private void RemoveMidCardIndex(int seat)
        {
            if (_midCardIndexLst.Contains(seat))
            {
                _midCardIndexLst.Remove(seat);
            }
        }

        /// <summary>
        /// Loads a member record into the panel through pqe. With no hand cards or betState 1 the
        /// seat's cards go to the middle pile. Otherwise every card in the record is shown through
        /// pmi.
        /// </summary>
        internal void ApplyHisMember(hisMemberInfo member)
        {
            if (member == null)
            {
                return;
            }
            int iChairId = member.iChairId;
            if (!TryMapChair(ref iChairId))
            {
                return;
            }
            _playerInfo[iChairId].pqe(member);
            if (member.handCards == null || member.handCards.Length == 0 || member.betState == 1)
            {
                _playerCardByChairId[iChairId].pmf(GetMidCardIndex(iChairId), m_MidCardTF.position, false);
                return;
            }
            _playerCardByChairId[iChairId].pmi(member.handCards, member.handCards.Length);
        }

        /// <summary>
        /// Same steps as UpdatePlayerInfo.
        /// </summary>
        internal void UpdateSeatInfo(int chairId, int primary, int secondary)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerInfo[chairId].pqj(primary, secondary);
        }

        /// <summary>
        /// Same steps as ResetSeatInfoAlt.
        /// </summary>
        internal void ResetSeatInfo(int chairId)
        {
            int originalChairId = chairId;
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            _playerInfo[chairId].Init(originalChairId);
            _playerChips[chairId].PlayerChips.ResetChips();
            _playerChips[chairId].SendChips.ResetChips();
            int handCardID = GetMidCardIndex(chairId);
            _playerCardByChairId[chairId].pmf(handCardID, m_MidCardTF.position, false);
        }

        /// <summary>
        /// Stops flights on every pool and then on both stacks of every seat slot.
        /// </summary>
        private void CancelAllChipFlights()
        {
            for (int i = 0; i < _tableChips.Length; i++)
            {
                _tableChips[i].CancelFlyAndRefresh();
            }
            for (int j = 0; j < _playerChips.Length; j++)
            {
                CancelSeatChipFlights(j);
            }
        }

        /// <summary>
        /// Same steps as ApplySeatChips.
        /// </summary>
        internal void ApplySeatPayout(int chairId, long chips)
        {
            if (!TryMapChair(ref chairId))
            {
                return;
            }
            CancelSeatChipFlights(chairId);
            _playerChips[chairId].PlayerChips.ResetChips();
            _playerChips[chairId].PlayerChips.SetChipsState(vy.NONE, chips);
            _playerInfo[chairId].pqh(chips);
        }

        /// <summary>
        /// Same steps as ResetTable.
        /// </summary>
        internal void ResetTableAlt(bool layoutCards = true)
        {
            if (layoutCards)
            {
                LayoutPlayerCards(false);
            }
            ClearSendChipsAll();
            for (int i = 0; i < _playerInfo.Length; i++)
            {
                _playerInfo[i].pqo(false);
            }
        }

        /// <summary>
        /// Same steps as ClearSendChips. The payout and reset methods call this one before moving
        /// chips.
        /// </summary>
        internal void ClearSendChipsAll()
        {
            CancelAllChipFlights();
            for (int i = 0; i < _playerChips.Length; i++)
            {
                _playerChips[i].SendChips.ResetChips();
            }
        }

        /// <summary>
        /// Same steps as RefreshCardPositions.
        /// </summary>
        internal void RefreshCardPositionsAll()
        {
            for (int i = 0; i < _playerCardByChairId.Length; i++)
            {
                int handCardID = GetMidCardIndex(i);
                if (_playerCardByChairId[i].pmc(handCardID, m_MidCardTF.position))
                {
                    RemoveMidCardIndex(i);
                }
            }
        }

        /// <summary>
        /// Same rule as GetMaterialForValue: 9 is red and anything else is green.
        /// </summary>
        internal Material GetMaterialByCode(int point)
        {
            if (point == 9)
            {
                return m_RedMaterial;
            }
            return m_GreenMaterial;
        }

        /// <summary>
        /// Same steps as HideAllCards.
        /// </summary>
        internal void HideAllCardsAlt()
        {
            HideFakeCards(_curFakeCardInMidMaxCount);
            for (int i = 0; i < _playerCardByChairId.Length; i++)
            {
                _playerCardByChairId[i].pma();
            }
        }
    }
}
