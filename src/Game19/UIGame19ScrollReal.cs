/*
 * Animates three reels of dragon symbols, each drawn as three stacked image slots (bottom to top)
 * that read from a per-reel strip of m_TotalFakeCount symbols. Initialize/MyStart allocates all
 * per-reel state, then shows a random starting set. The target symbols must be given through
 * SetWinData or SetWinDataReversed before StartSpin, because StartSpin builds each strip as
 * current symbols, random filler and then the target symbols, and starts every reel. Update steps
 * each playing reel on its own timer: an animation curve over strip progress sets step size, delay
 * and the status sent through onStatusChange. A reel stops on reaching the target symbols, snaps
 * to them and reports ScrollEnd; TrimFakeDataAt can shorten a running reel.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Game19
{
    internal sealed class UIGame19ScrollReal : MonoBehaviour
    {
        [Header("Resource")]
        [SerializeField] Sprite[] m_DragonSptGold;
        /// <summary>
        /// Symbol values 1, 2 and 3 pick the blue, gray and red sequences; the blue sequence's
        /// length also sets how many frames each slot spans.
        /// </summary>
        [SerializeField] Sprite[] m_DragonSptBlue;
        [SerializeField] Sprite[] m_DragonSptGray;
        [SerializeField] Sprite[] m_DragonSptRed;

        /// <summary>
        /// Slots are stored reel by reel, so slot h of reel r is at h + _totalScrollCount * r (reel
        /// 1, slot 2 is entry 5); the V array gets the same sprite and enabled state.
        /// </summary>
        [Header("Target")]
        [TooltipAttribute("index bot to up")]
        [SerializeField] Image[] m_ScrollImg;
        [SerializeField] Image[] m_ScrollImgV;

        // Event
        internal Action<int, ScrollStatus> onStatusChange;

        /** private **/
        ScrollStatus[] _curRealStatus;

        /// <summary>
        /// Scratch value reused across reels within one Update pass, not kept per reel.
        /// </summary>
        float _curCurveValue;
        /// <summary>
        /// Never assigned in the shown code, so it stays 0 and is the lower bound of the accelerate
        /// band.
        /// </summary>
        float _AC_DEFAULT_VALUE_;

        /// <summary>
        /// Time.time at which each reel may take its next step; set to -1 once the reel stops.
        /// </summary>
        float[] _curScrollTime;
        /// <summary>
        /// Strip index and frame at which a reel counts as stopped; StartSpin sets both each round.
        /// </summary>
        int[] _scrollStopDataIndex;
        int[] _scrollStopFrameIndex;

        /// <summary>
        /// Symbols currently at rest, bottom to top; the last entry seeds the filler so it does not
        /// repeat the top symbol too often.
        /// </summary>
        int[][] _curShowDataScroll;
        /// <summary>
        /// Holds the caller's arrays themselves, reversed in place so entry 0 is the bottom slot.
        /// </summary>
        int[][] _curWinDataScroll;
        /// <summary>
        /// The strip each reel scrolls through: shown symbols at the head, filler in the middle,
        /// target symbols at the tail.
        /// </summary>
        int[][] _fakeDataScroll;
        int[][] _curDataIndex; // row: total dragon count, col: per image count
        int[][] _curFrameIndex; // row: total dragon count, col: per image count

        /// <summary>
        /// Slots per reel; it also divides the blue sprite count into per-slot frame spans.
        /// </summary>
        [SerializeField]
        int m_PerScrollImgCount = 3;
        /// <summary>
        /// Strip length; the head and tail each take m_PerScrollImgCount entries and filler fills
        /// the rest.
        /// </summary>
        [Header("Config")]
        [TooltipAttribute("It can't more than 45")]
        [SerializeField] int m_TotalFakeCount = 45;
        /// <summary>
        /// Not serialized; StartSpin divides the preview time by it to choose a starting strip
        /// position.
        /// </summary>
        float m_TotalWhrilTime = 10f;

        /// <summary>
        /// bot to up
        /// </summary>
        [SerializeField] float[] m_EachWhirlTime = new float[3] { 16f, 16f, 16f };
        /// <summary>
        /// Base delay between steps, scaled by the curve value, so low curve values step faster.
        /// </summary>
        [SerializeField] float[] m_EachWhrilInterval = new float[3] { 0.1f, 0.1f, 0.1f };
        /// <summary>
        /// Most frames a reel can advance in one step, reached when the curve value is near 0.
        /// </summary>
        [SerializeField] int[] m_EachWhrilFPS = new int[3] { 3, 3, 3 };
        /// <summary>
        /// Evaluated on progress along the strip (0 to 1); the flat default of 1 gives one frame
        /// per step, the full interval delay and no status change.
        /// </summary>
        [SerializeField] AnimationCurve m_ScrollTimeClipAC = new AnimationCurve(new Keyframe(0f, 1f), new Keyframe(1f, 1f));

        /// <summary>
        /// Curve thresholds: (0, 0.085] is StartAccelerate, up to 0.85 is FullSpeed, and below 1 is
        /// StartSlowdown.
        /// </summary>
        float _AC_START_ACCELE_VALUE_ = 0.085f;
        float _AC_START_SLOW_VALUE_ = 0.85f;
        float _AC_STOP_VALUE_ = 1f;

        /// <summary>
        /// Number of reels; it is also used as the stride into the slot image arrays.
        /// </summary>
        int _totalScrollCount = 3;
        /// <summary>
        /// Frames per slot, e.g. 12 blue sprites over 3 slots gives 4.
        /// </summary>
        int _dragonIndexInterval;
        /// <summary>
        /// Null until MyStart runs, which keeps Update idle before initialization.
        /// </summary>
        bool[] _isPlaying;

        /// <summary>
        /// One row per reel with one entry per symbol 1 to 3; filler is retried while a symbol's
        /// entry is not positive.
        /// </summary>
        int[][] _SYMBOL_IN_CONFIG_ = new int[3][]
        {
            new int[3] { 8, 14, 24 },
            new int[3] { 7, 16, 23 },
            new int[3] { 9, 15, 21 },
        };

        /// <summary>
        /// Seeded in MyStart from the first four bytes of a new Guid.
        /// </summary>
        System.Random _rdmNum;

        private void Update()
        {
            // Skips all work until MyStart has allocated the per-reel arrays.
            if (_isPlaying != null)
            {
                for (int q = 0; q < _totalScrollCount; q += 1)
                {
                    // Each reel steps on its own schedule, so reels can run at different speeds
                    // and stop at different times.
                    if (_isPlaying[q] && _curScrollTime[q] < Time.time)
                    {
                        // Progress is the bottom slot's strip index over strip length, e.g. index
                        // 18 of 45 evaluates the curve at 0.4.
                        _curCurveValue = m_ScrollTimeClipAC.Evaluate(_curDataIndex[q][0] / (float)_fakeDataScroll[q].Length);
                        // Status changes are raised only on entering a band; values at or below 0,
                        // or exactly 1, keep the previous status.
                        if (_AC_DEFAULT_VALUE_ < _curCurveValue && _curCurveValue <= _AC_START_ACCELE_VALUE_)
                        {
                            if (_curRealStatus[q] != ScrollStatus.StartAccelerate)
                            {
                                _curRealStatus[q] = ScrollStatus.StartAccelerate;
                                onStatusChange?.Invoke(q, _curRealStatus[q]);
                            }
                        }
                        else if (_AC_START_ACCELE_VALUE_ < _curCurveValue && _curCurveValue <= _AC_START_SLOW_VALUE_)
                        {
                            if (_curRealStatus[q] != ScrollStatus.FullSpeed)
                            {
                                _curRealStatus[q] = ScrollStatus.FullSpeed;
                                onStatusChange?.Invoke(q, _curRealStatus[q]);
                            }
                        }
                        else if (_AC_START_SLOW_VALUE_ < _curCurveValue && _curCurveValue < _AC_STOP_VALUE_)
                        {
                            if (_curRealStatus[q] != ScrollStatus.StartSlowdown)
                            {
                                _curRealStatus[q] = ScrollStatus.StartSlowdown;
                                onStatusChange?.Invoke(q, _curRealStatus[q]);
                            }
                        }
                        
                        // With FPS 3: curve 0.05 gives 3 - 0 = 3 frames, 0.5 gives 3 - 1 = 2, and
                        // 0.9 gives 3 - 2 = 1; a result of 0 (curve 1) is raised to 1 so the reel
                        // never stalls.
                        tempFps = m_EachWhrilFPS[q] - (int)(_curCurveValue * m_EachWhrilFPS[q]);
                        tempFps = tempFps > 0 ? tempFps : 1;
                        __ScrollByNotClamp(q, tempFps);
                        // The delay also shrinks with the curve, e.g. 0.5 * 0.1 = 0.05 s before
                        // the next step.
                        _curScrollTime[q] = Time.time + (_curCurveValue * m_EachWhrilInterval[q]);

                        // Stops once the bottom slot has reached the first target symbol and the
                        // stop frame within it.
                        if (_curDataIndex[q][0] >= _scrollStopDataIndex[q] && _curFrameIndex[q][0] >= _scrollStopFrameIndex[q])
                        {
                            __ScrollStop(q);

                            // Clearing the flag hands the reel back to StartSpin; Update leaves it
                            // alone until then.
                            _isPlaying[q] = false;
                            _curScrollTime[q] = -1f;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Shared scratch for Update's step size, overwritten for each reel.
        /// </summary>
        int tempFps;
        /// <summary>
        /// Moves a reel forward by plusOneFrame frames, carrying into the next strip entry. The
        /// carry subtracts one frame span, e.g. span 4, frame 3 + 2 = 5 becomes frame 1 and the
        /// strip index moves up by one, wrapping at the strip end.
        /// </summary>
        private void __ScrollByNotClamp(int index, int plusOneFrame = 1)
        {
            int scrollIndex = 0;
            int frameIndex = 0;

            scrollIndex = _curDataIndex[index][0];
            frameIndex = _curFrameIndex[index][0];

            frameIndex += plusOneFrame;
            if (frameIndex >= _dragonIndexInterval)
            {
                frameIndex -= _dragonIndexInterval;

                if (++scrollIndex >= _fakeDataScroll[index].Length)
                {
                    scrollIndex -= _fakeDataScroll[index].Length;
                }
            }

            // Every slot shares the frame offset but sits one frame span further along, and reads
            // the next strip entry up.
            for (int h = 0; h < m_PerScrollImgCount; h += 1)
            {
                _curDataIndex[index][h] = __GetIndexInRange(scrollIndex + h, 0, _fakeDataScroll[index].Length);
                _curFrameIndex[index][h] = frameIndex + _dragonIndexInterval * h;
            }

            __DragonScroll(index);
        }

        private void __ScrollStop(int index)
        {
            // A copy is kept so that later changes to the target rows do not alter what is
            // recorded as shown.
            _curShowDataScroll[index] = _curWinDataScroll[index].Clone() as int[];
            // Writing the target symbols into the strip head makes the drawn slots below (strip
            // entries 0 to 2) show exactly the target.
            Array.ConstrainedCopy(_curShowDataScroll[index], 0, _fakeDataScroll[index], 0, m_PerScrollImgCount);

            for (int h = 0; h < m_PerScrollImgCount; h += 1)
            {
                // Drawn at the stop frame so the resting pose matches where the spin ended.
                _curDataIndex[index][h] = __GetIndexInRange(h, 0, _fakeDataScroll[index].Length);
                _curFrameIndex[index][h] = _scrollStopFrameIndex[index] + _dragonIndexInterval * h;
            }

            __DragonScroll(index);
            // ScrollEnd is always raised here, even if the reel was already in that status.
            _curRealStatus[index] = ScrollStatus.ScrollEnd;
            onStatusChange?.Invoke(index, _curRealStatus[index]);
            Debug.Log($"stop time {Time.time}");
        }

        /// <summary>
        /// return sprite and image count for dragon animation
        /// </summary>
        /// <param name="data">blue = 1, gray = 2, red = 3</param>
        /// <param name="frame"></param>
        /// <returns>sprite, frame count</returns>
        private Tuple<Sprite, int> __GetDragonIconAndCount(int data, int frame)
        {
            Sprite[] target = null;
            // Any value outside 1 to 3, such as 0, gives no sequence, so the slot is hidden.
            switch (data)
            {
                case 1:
                    target = m_DragonSptBlue;
                    break;
                case 2:
                    target = m_DragonSptGray;
                    break;
                case 3:
                    target = m_DragonSptRed;
                    break;
                default:
                    target = null;
                    break;
            }

            // A frame past the sequence end also returns (null, 0), which hides the slot rather
            // than throwing.
            if (target != null && 0 <= frame && frame < target.Length)
            {
                return new Tuple<Sprite, int>(target[frame], target.Length);
            }
            else
            {
                return new Tuple<Sprite, int>(null, 0);
            }
        }

        /// <summary>
        /// Must run before any other call: it sizes every per-reel array, and the spin methods and
        /// Update read them.
        /// </summary>
        internal void MyStart()
        {
            _isPlaying = new bool[_totalScrollCount];
            _curScrollTime = new float[_totalScrollCount];
            _scrollStopDataIndex = new int[_totalScrollCount];
            _scrollStopFrameIndex = new int[_totalScrollCount];
            _curShowDataScroll = new int[_totalScrollCount][];
            _curWinDataScroll = new int[_totalScrollCount][];
            _fakeDataScroll = new int[_totalScrollCount][];
            _curDataIndex = new int[_totalScrollCount][];
            _curFrameIndex = new int[_totalScrollCount][];
            _curRealStatus = new ScrollStatus[_totalScrollCount];
            for (int e = 0; e < _totalScrollCount; e += 1)
            {
                _curDataIndex[e] = new int[m_PerScrollImgCount];
                _curFrameIndex[e] = new int[m_PerScrollImgCount];
                _isPlaying[e] = false;
                _curRealStatus[e] = ScrollStatus.Default;
            }

            // A Guid-based seed keeps instances created at the same moment from sharing a
            // sequence.
            _rdmNum = new System.Random(BitConverter.ToInt32(Guid.NewGuid().ToByteArray(), 0));
            // Integer division, so leftover sprites (e.g. 13 over 3) are never shown.
            _dragonIndexInterval = m_DragonSptBlue.Length / m_PerScrollImgCount;

            // Must precede __ShowFakeData, which reads the strip heads created here.
            __GenerateFakeData();

            for (int q = 0; q < _totalScrollCount; q += 1)
            {
                __ShowFakeData(q);
            }
        }

        /// <summary>
        /// Same as MyStart.
        /// </summary>
        internal void Initialize()
        {
            MyStart();
        }

        /// <summary>
        /// it will check index for accumulate scroll.
        /// </summary>
        /// <param name="index"></param>
        private void __ScrollByClamp(int index)
        {
            int scrollIndex = 0;
            int frameIndex = 0;

            scrollIndex = _curDataIndex[index][0];
            frameIndex = _curFrameIndex[index][0];

            // Steps back one frame; frame -1 wraps to the span's last frame and moves the strip
            // index down by one, wrapping to the strip's last entry.
            if (--frameIndex < 0)
            {
                frameIndex += _dragonIndexInterval;

                if (--scrollIndex < 0)
                {
                    scrollIndex += _fakeDataScroll[index].Length;
                }
            }

            for (int h = 0; h < m_PerScrollImgCount; h += 1)
            {
                _curDataIndex[index][h] = __GetIndexInRange(scrollIndex + h, 0, _fakeDataScroll[index].Length);
                _curFrameIndex[index][h] = frameIndex + _dragonIndexInterval * h;
            }

            __DragonScroll(index);
        }

        /// <summary>
        /// Redraws one reel from its current strip and frame indices, hiding the slots first so a
        /// failure leaves them blank instead of stale.
        /// </summary>
        private void __DragonScroll(int index)
        {
            __CleanAll(index);

            try
            {
                int[] row = null;
                int scrollIndex = 0;
                int frameIndex = 0;

                row = _fakeDataScroll[index];
                for (int h = 0; h < m_PerScrollImgCount; h += 1)
                {
                    scrollIndex = _curDataIndex[index][h];
                    // Frames are read in reverse slot order, so the bottom slot uses the highest
                    // frame span of the sequence.
                    frameIndex = _curFrameIndex[index][m_PerScrollImgCount - 1 - h];

                    Tuple<Sprite, int> oneSptHelper = __GetDragonIconAndCount(row[scrollIndex], frameIndex);
                    // Reel r's slots start at _totalScrollCount * r in both image arrays.
                    m_ScrollImg[h + _totalScrollCount * index].sprite = oneSptHelper.Item1;
                    m_ScrollImg[h + _totalScrollCount * index].enabled = oneSptHelper.Item1 != null;

                    m_ScrollImgV[h + _totalScrollCount * index].sprite = oneSptHelper.Item1;
                    m_ScrollImgV[h + _totalScrollCount * index].enabled = oneSptHelper.Item1 != null;
                }
            }
            catch (Exception e)
            {
                // Any failure (e.g. an index outside a strip or image array) is logged and the
                // reel is blanked.
                Debug.Log("Error : " + e.Message);
                __CleanAll(index);
            }
        }

        /// <summary>
        /// to show a new data.
        /// </summary>
        /// <param name="index"></param>
        private void __ShowFakeData(int index)
        {
            // Shows the first strip entries at the current stop frame and reports Default, as at
            // startup.
            for (int h = 0; h < m_PerScrollImgCount; h += 1)
            {
                _curDataIndex[index][h] = __GetIndexInRange(h, 0, _fakeDataScroll[index].Length);
                _curFrameIndex[index][h] = _scrollStopFrameIndex[index] + _dragonIndexInterval * h;
            }

            __DragonScroll(index);
            _curRealStatus[index] = ScrollStatus.Default;
            onStatusChange?.Invoke(index, _curRealStatus[index]);
        }

        /// <summary>
        /// the index of start and the index of end, if index gotover one of them, it will be modified in range.
        /// </summary>
        /// <param name="curCount"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        private int __GetIndexInRange(int curCount, int min, int max)
        {
            // Wraps by only one span: with range 0 to 45, -1 becomes 44 and 46 becomes 1, while
            // 100 would become 55. Callers pass values at most a few entries outside the range.
            if (curCount < min)
            {
                curCount = max - (min - curCount);
            }
            else if (curCount >= max)
            {
                curCount = curCount - max + min;
            }

            return curCount;
        }

        /// <summary>
        /// all data will be random. 
        /// </summary>
        private void __GenerateFakeData()
        {
            // Only the head entries get symbols; the rest of the strip stays 0 until
            // __AdjustEachDataByConfig fills it before a spin.
            for (int count = 0; count < _totalScrollCount; count += 1)
            {
                // First, randon the slot data.
                _fakeDataScroll[count] = new int[m_TotalFakeCount];
                _curShowDataScroll[count] = new int[m_PerScrollImgCount];
                for (int h = 0; h < m_PerScrollImgCount; h += 1)
                {
                    // Next(1, 4) yields 1, 2 or 3, one per coloured sequence.
                    _fakeDataScroll[count][h] = _rdmNum.Next(1, 4);
                    _curShowDataScroll[count][h] = _fakeDataScroll[count][h];
                }
            }
        }

        /// <summary>
        /// fill the fake data between the shown data and the win data.
        /// </summary>
        private void __AdjustEachDataByConfig()
        {
            // With 45 entries and 3 slots this is 42, where the target symbols begin.
            int tOneCount = m_TotalFakeCount - m_PerScrollImgCount;
            int oldValue = -1;
            int rdmValue = -1;
            int[] configCopy = null;
            for (int q = 0; q < _totalScrollCount; q += 1)
            {
                configCopy = _SYMBOL_IN_CONFIG_[q].Clone() as int[];
                oldValue = _curShowDataScroll[q][m_PerScrollImgCount - 1];
                // Fills indices 3 to 41, between the head and the tail.
                for (int h = 3; h < tOneCount; h += 1)
                {
                    // Repeats until the config entry for the chosen symbol is positive.
                    do
                    {
                        // Values 0 to 79 out of 0 to 100 (80 of 101) choose a new symbol; the rest
                        // repeat the previous one, giving occasional runs.
                        rdmValue = _rdmNum.Next(0, 101);
                        if (rdmValue < 80)
                        {
                            // Redraws until the symbol differs from the previous one, so this
                            // branch never repeats it.
                            do
                            {
                                _fakeDataScroll[q][h] = _rdmNum.Next(1, 4);
                            }
                            while (_fakeDataScroll[q][h] == oldValue);
                        }
                        else
                        {
                            _fakeDataScroll[q][h] = oldValue;
                        }
                    }
                    while (configCopy[_fakeDataScroll[q][h] - 1] <= 0);

                    oldValue = _fakeDataScroll[q][h];
                }

                // Head and tail are written after the filler so the spin starts at the current
                // symbols and ends on the target.
                Array.ConstrainedCopy(_curShowDataScroll[q], 0, _fakeDataScroll[q], 0, m_PerScrollImgCount);
                Array.ConstrainedCopy(_curWinDataScroll[q], 0, _fakeDataScroll[q], tOneCount, m_PerScrollImgCount);
            }
        }

        /// <summary>
        /// start a new round to scroll.
        /// </summary>
        /// <param name="time">preview time.</param>
        internal void StartSpin(float time)
        {
            // Maps preview time onto a strip position, e.g. 4 s of 10 gives floor(0.4 * 45) = 18;
            // 10 s or more gives 45, which wraps to 0.
            int preDataIndex = Mathf.FloorToInt(Mathf.Clamp01(time / m_TotalWhrilTime) * m_TotalFakeCount);

            // Needs _curWinDataScroll to be set already, since the target rows are copied into
            // each strip tail.
            __AdjustEachDataByConfig();

            int index = 0;
            for (int q = 0; q < _totalScrollCount; q += 1)
            {
                // Runs before the stop frame is updated below, so the rewind uses the previous
                // round's stop frame.
                __ScrollRewind(q, preDataIndex);
                _curScrollTime[q] = Time.time;
                // The stop point is the first tail entry, e.g. 45 - 3 = 42.
                _scrollStopDataIndex[q] = _fakeDataScroll[q].Length - m_PerScrollImgCount;

                // Checks the middle target symbol; a 0 there is replaced by the symbol below it,
                // and the reel stops half a frame span in so it rests between two symbols.
                index = _fakeDataScroll[q].Length - 2;
                if (_fakeDataScroll[q][index] == 0)
                {
                    _fakeDataScroll[q][index] = _fakeDataScroll[q][index - 1];
                    _scrollStopFrameIndex[q] = _dragonIndexInterval / 2;
                    _curWinDataScroll[q][1] = _curWinDataScroll[q][0];
                }
                else
                {
                    _scrollStopFrameIndex[q] = 0;
                }
                _isPlaying[q] = true;
            }
        }

        /// <summary>
        /// Same as StartSpin.
        /// </summary>
        internal void BeginSpin(float time)
        {
            StartSpin(time);
        }

        /// <summary>
        /// Shortens a running reel by copying its three visible symbols to just before the target
        /// and jumping there, so nothing appears to change. Out-of-range or stopped reels are
        /// ignored.
        /// </summary>
        internal void TrimFakeDataAt(int position)
        {
            if (position < 0 || _totalScrollCount <= position)
            {
                return;
            }
            if (!_isPlaying[position])
            {
                return;
            }

            int jumpIndex = _curDataIndex[position][0];
            // With 42 as the stop index this is 39; the copied symbols then fill 39 to 41, right
            // up to the tail.
            int rewindIndex = _scrollStopDataIndex[position] - 3;
            if (jumpIndex < rewindIndex)
            {
                // jumpIndex is below rewindIndex, so jumpIndex + 2 stays inside the strip.
                _fakeDataScroll[position][rewindIndex] = _fakeDataScroll[position][jumpIndex];
                _fakeDataScroll[position][rewindIndex + 1] = _fakeDataScroll[position][jumpIndex + 1];
                _fakeDataScroll[position][rewindIndex + 2] = _fakeDataScroll[position][jumpIndex + 2];

                // Only the bottom slot's index changes; the next forward step rebuilds the other
                // slots from it.
                _curDataIndex[position][0] = __GetIndexInRange(rewindIndex, 0, _fakeDataScroll[position].Length);
            }
        }

        /// <summary>
        /// Same as TrimFakeDataAt.
        /// </summary>
        internal void TrimFakeData(int position)
        {
            TrimFakeDataAt(position);
        }

        /// <summary>
        /// Reverses the caller's rows in place, so callers give rows top to bottom and see them
        /// flipped afterwards.
        /// </summary>
        internal void SetWinData(int[][] winData)
        {
            _curWinDataScroll = winData;
            for (int h = 0; h < _curWinDataScroll.Length; h += 1)
            {
                Array.Reverse(_curWinDataScroll[h]);
            }
        }

        private void __ScrollRewind(int index, int preDataIndex)
        {
            for (int h = 0; h < m_PerScrollImgCount; h += 1)
            {
                _curDataIndex[index][h] = __GetIndexInRange(preDataIndex + h, 0, _fakeDataScroll[index].Length);
                _curFrameIndex[index][h] = _scrollStopFrameIndex[index] + _dragonIndexInterval * h;
            }

            __DragonScroll(index);
        }

        // ---------------------------------------------

        internal GameObject[][] GetScrollObjectGroups()
        {
            // Returns the middle slot of each reel (entries 1, 4, 7) from both image arrays.
            GameObject[][] helper = new GameObject[2][]
            {
                new GameObject[] { m_ScrollImg[1].gameObject, m_ScrollImg[4].gameObject, m_ScrollImg[7].gameObject },
                new GameObject[] { m_ScrollImgV[1].gameObject, m_ScrollImgV[4].gameObject, m_ScrollImgV[7].gameObject },
            };

            return helper;
        }

        /// <summary>
        /// Same behaviour as SetWinData: it stores the rows and reverses them in place.
        /// </summary>
        internal void SetWinDataReversed(int[][] scroll)
        {
            _curWinDataScroll = scroll;
            for (int h = 0; h < _curWinDataScroll.Length; h += 1)
            {
                Array.Reverse(_curWinDataScroll[h]);
            }
        }

        /// <summary>
        /// Same entries as GetScrollObjectGroups, in a new array on each call.
        /// </summary>
        internal GameObject[][] GetScrollObjects()
        {
            GameObject[][] helper = new GameObject[2][]
            {
                new GameObject[] { m_ScrollImg[1].gameObject, m_ScrollImg[4].gameObject, m_ScrollImg[7].gameObject },
                new GameObject[] { m_ScrollImgV[1].gameObject, m_ScrollImgV[4].gameObject, m_ScrollImgV[7].gameObject },
            };

            return helper;
        }

        // Hide All Drgaon And Image
        void __CleanAll(int index)
        {
            // The guard compares the reel index with the slot array length, so any reel below that
            // length continues.
            if (index < 0 || m_ScrollImg.Length <= index)
                return;

            int helper = 0;
            for (int h = 0; h < m_PerScrollImgCount; h += 1)
            {
                helper = h + (_totalScrollCount * index);

                if (m_ScrollImg != null && m_ScrollImg[helper] != null)
                    m_ScrollImg[helper].enabled = false;

                if (m_ScrollImgV != null && m_ScrollImgV[helper] != null)
                    m_ScrollImgV[helper].enabled = false;
            }
        }

        /// <summary>
        /// Phases reported through onStatusChange; Update sends the middle three from curve bands,
        /// and ScrollEnd and Default come from stopping and showing.
        /// </summary>
        internal enum ScrollStatus
        {
            Default = 0,
            StartAccelerate = 1,
            FullSpeed = 2,
            StartSlowdown = 3,
            ScrollEnd = 4,
        }
    }
}
