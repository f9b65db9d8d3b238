/*
 * Animates three slot-style reel columns of dragon symbols, each drawn by a row of Image pairs
 * whose sprites come from per-symbol frame arrays. MyStart must run first to allocate per-reel
 * state and show random symbols. SetWinData then supplies the result columns, and
 * PrepareStopAtProgress builds a random symbol strip per reel that ends in those results and
 * starts every reel. Update steps each playing reel frame by frame, paced and classified by an
 * AnimationCurve over progress along the strip, and reports phase changes through onStatusChange
 * until the reel lands on its result. ShiftReelBuffer can jump a spinning reel close to its stop
 * point.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game20
{
    internal sealed class UIGame20ScrollReal : MonoBehaviour
    {
        /// <summary>
        /// Update picks the three middle phases from bands of the curve value; Default is set at
        /// start-up and ScrollEnd when a reel lands.
        /// </summary>
        internal enum ScrollStatus
        {
            Default,
            StartAccelerate,
            FullSpeed,
            StartSlowdown,
            ScrollEnd,
        }
        [HeaderAttribute("Resource")]
        [SerializeField] private Sprite[] m_DragonSptGold;
        [SerializeField] private Sprite[] m_DragonSptBlue;
        [SerializeField] private Sprite[] m_DragonSptGray;
        [SerializeField] private Sprite[] m_DragonSptRed;

        [HeaderAttribute("Target")]
        [TooltipAttribute("index bot to up")]
        [SerializeField] private Image[] m_ScrollImg;
        [SerializeField] private Image[] m_ScrollImgV;

        [SerializeField] private int m_PerScrollImgCount = 3;

        [HeaderAttribute("Config")]
        [TooltipAttribute("It can't more than 45")]
        [SerializeField] private int m_TotalFakeCount = 45;

        /// <summary>
        /// Time scale for PrepareStopAtProgress: a time of 5 maps to strip position floor(0.5 × 45)
        /// = 22.
        /// </summary>
        private float m_TotalWhrilTime = 10;

        [SerializeField] private float[] m_EachWhirlTime
            = new float[3] { 16, 16, 16 };
        /// <summary>
        /// Per-reel delay between steps, multiplied by the current curve value in Update.
        /// </summary>
        [SerializeField] private float[] m_EachWhrilInterval =
            new float[3] { 0.1f, 0.1f, 0.1f };
        /// <summary>
        /// Frames advanced per step when the curve value is 0; the step shrinks as the value rises.
        /// </summary>
        [SerializeField] private int[] m_EachWhrilFPS
            = new int[3] { 3, 3, 3 };

        /// <summary>
        /// Sampled in Update at the reel's progress ratio to choose phase, step size and delay.
        /// With this flat curve of 1 the value falls in no phase band, each step moves 1 frame and
        /// the delay is the full interval.
        /// </summary>
        [SerializeField] private AnimationCurve m_ScrollTimeClipAC =
            new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 1));

        /// <summary>
        /// Band edges: (0, 0.085] is StartAccelerate, (0.085, 0.85] FullSpeed, (0.85, 1)
        /// StartSlowdown.
        /// </summary>
        private float _AC_START_ACCELE_VALUE_ = 0.085f;
        private float _AC_START_SLOW_VALUE_ = 0.85f;
        private float _AC_STOP_VALUE_ = 1;

        private int _totalScrollCount = 3;
        /// <summary>
        /// One row per reel, indexed by symbol minus one; _fakingScrollData rejects a filler symbol
        /// whose entry is not positive, checking only the sign.
        /// </summary>
        private int[][] _SYMBOL_IN_CONFIG_ =
            new int[][] {
                new int[4] { 7, 13, 23, 3 },
                new int[4] { 6, 14, 22, 4 },
                new int[4] { 8, 15, 20, 2 } };

        /// <summary>
        /// 函數，參數分別為滾輪編號，當下滾輪狀態
        /// </summary>
        internal Action<int, ScrollStatus> onStatusChange;
        private ScrollStatus[] _curRealStatus;

        /// <summary>
        /// Shared by all reels and overwritten for each one within a single Update pass.
        /// </summary>
        private float _curCurveValue;
        private float _AC_DEFAULT_VALUE_ = 0;

        /// <summary>
        /// Time at or after which Update next steps each reel; set to -1 once the reel lands.
        /// </summary>
        public float[] _curScrollTime;
        /// <summary>
        /// Strip position the top image must reach before the reel can land: strip length minus
        /// images per reel, e.g. 45 − 3 = 42.
        /// </summary>
        private int[] _scrollStopDataIndex;
        /// <summary>
        /// Frame offset the reel must also reach to land: 0, or half a symbol step when the result
        /// has an empty middle.
        /// </summary>
        private int[] _scrollStopFrameIndex;

        /// <summary>
        /// Symbols visible after the last landing; they seed the start of the next strip.
        /// </summary>
        private int[][] _curShowDataScroll;
        /// <summary>
        /// Result columns from SetWinData, already reversed.
        /// </summary>
        private int[][] _curWinDataScroll;
        private int[][] _fakeDataScroll;
        /// <summary>
        /// Per image: index into the reel's strip, and frame offset into the symbol's sprite array.
        /// </summary>
        private int[][] _curDataIndex;
        private int[][] _curFrameIndex;

        /// <summary>
        /// Frames per symbol step, e.g. 30 blue sprites / 3 images = 10.
        /// </summary>
        private int _dragonIndexInterval;

        private bool[] _isPlaying;
        private System.Random _rdmNum;

        private int tempFps;

        /// <summary>
        /// Puts the top image on strip position tfakeDataIndex and each lower image one symbol
        /// further on. Frame offsets come from _scrollStopFrameIndex, which still holds the
        /// previous spin's value when PrepareStopAtProgress calls this.
        /// </summary>
        private void _resetOneScroll(int realIdx, int tfakeDataIndex)
        {
            for (int perIdx = 0; perIdx < m_PerScrollImgCount; perIdx++)
            {
                _curDataIndex[realIdx][perIdx] = _fixIndex(
                    tfakeDataIndex + perIdx, 0, _fakeDataScroll[realIdx].Length);
                _curFrameIndex[realIdx][perIdx] = _scrollStopFrameIndex[realIdx] + _dragonIndexInterval * perIdx;
            }
            _changeScrollSymbols(realIdx);
        }

        private void _changeScrollSymbols(int x)
        {
            // Hiding the images first means a failure partway through leaves the remaining images
            // hidden instead of showing stale sprites.
            _fixAllScrollActive(x);
            try
            {
                int[] curSymbols = null;
                int dataIdx = 0;
                int bgIdx = 0;
                curSymbols = _fakeDataScroll[x];
                for (int i = 0; i < m_PerScrollImgCount; i++)
                {
                    dataIdx = _curDataIndex[x][i];
                    // Frame offsets are read in reverse: image i takes the offset stored for
                    // position m_PerScrollImgCount − 1 − i.
                    bgIdx = _curFrameIndex[x][m_PerScrollImgCount - 1 - i];
                    var t = this.giveMeTSprite(curSymbols[dataIdx], bgIdx);
                    m_ScrollImg[i + _totalScrollCount * x].sprite = t.Item1;
                    // A null sprite (symbol 0, an unmapped symbol or a frame out of range) hides
                    // both images.
                    m_ScrollImg[i + _totalScrollCount * x].enabled = t.Item1 != null;
                    m_ScrollImgV[i + _totalScrollCount * x].sprite = t.Item1;
                    m_ScrollImgV[i + _totalScrollCount * x].enabled = t.Item1 != null;
                }
            }
            catch (Exception e)
            {
                Debug.Log($"Error : {e.Message}");
                _fixAllScrollActive(x);
            }
        }

        /// <summary>
        /// Maps symbol 1–4 to blue, gray, red or gold and returns the frame at l with that array's
        /// length. Any other symbol, or an l outside the array, gives (null, 0); with 30 frames, l
        /// = 30 gives null.
        /// </summary>
        private Tuple<Sprite, int> giveMeTSprite(int result, int l)
        {
            Sprite[] dragonSpt = null;
            switch (result)
            {
                case 1: dragonSpt = m_DragonSptBlue; break;
                case 2: dragonSpt = m_DragonSptGray; break;
                case 3: dragonSpt = m_DragonSptRed; break;
                case 4: dragonSpt = m_DragonSptGold; break;
                case 0: default: dragonSpt = null; break;
            }
            if (dragonSpt != null && 0 <= l && l < dragonSpt.Length)
            {
                return new Tuple<Sprite, int>(
                    dragonSpt[l],
                    dragonSpt.Length);
            }
            else return new Tuple<Sprite, int>(null, 0);
        }

        /// <summary>
        /// Keeps the caller's arrays and reverses each in place, so the caller sees the change.
        /// Must run before PrepareStopAtProgress, which copies them to the strip end and may
        /// overwrite entry 1.
        /// </summary>
        internal void SetWinData(int[][] winData)
        {
            _curWinDataScroll = winData;
            for (int i = 0; i < _curWinDataScroll.Length; i++)
            {
                Array.Reverse(_curWinDataScroll[i]);
            }
        }

        internal GameObject[][] GetReelObjects()
        {
            // The middle image of each reel (positions 1, 4 and 7 at a stride of 3), grouped first
            // from m_ScrollImg, then from m_ScrollImgV.
            GameObject[][] objs = new GameObject[][] { new GameObject[]{
                                        m_ScrollImg[1].gameObject,
                                        m_ScrollImg[4].gameObject,
                                        m_ScrollImg[7].gameObject,
                                    },
                                    new GameObject[]{
                                        m_ScrollImgV[1].gameObject,
                                        m_ScrollImgV[4].gameObject,
                                        m_ScrollImgV[7].gameObject,
                                    }
                                };
            return objs;
        }

        /// <summary>
        /// Hides every image of one reel in both image sets.
        /// </summary>
        private void _fixAllScrollActive(int realIdx)
        {
            if (realIdx < 0 || m_ScrollImg.Length <= realIdx) return;

            int idx = 0;
            for (int i = 0; i < m_PerScrollImgCount; i++)
            {
                idx = i + _totalScrollCount * realIdx;
                if (m_ScrollImg != null && m_ScrollImg[idx] != null)
                {
                    m_ScrollImg[idx].enabled = false;
                }

                if (m_ScrollImgV != null && m_ScrollImgV[idx] != null)
                {
                    m_ScrollImgV[idx].enabled = false;
                }
            }
        }

        internal void PrepareStopAtProgress(float time)
        {
            // Maps the elapsed time to a start position on the new strip, clamped to 0–45; time 12
            // gives 45, which _fixIndex wraps to 0.
            int idx = Mathf.FloorToInt(Mathf.Clamp01(time / m_TotalWhrilTime) * m_TotalFakeCount);
            _fakingScrollData();
            int tempCount = 0;
            for (int i = 0; i < _totalScrollCount; i++)
            {
                _resetOneScroll(i, idx);
                _curScrollTime[i] = Time.time;
                // With 45 symbols and 3 images this is 42, where the result block starts.
                _scrollStopDataIndex[i] = _fakeDataScroll[i].Length - m_PerScrollImgCount;
                tempCount = _fakeDataScroll[i].Length - 2;
                // If the middle result symbol is 0, the strip repeats the symbol before it and the
                // reel stops half a symbol step offset. Result entry 1 is set to entry 0 so the
                // landed column matches the strip.
                if (_fakeDataScroll[i][tempCount] == 0)
                {
                    _fakeDataScroll[i][tempCount] = _fakeDataScroll[i][tempCount - 1];
                    _scrollStopFrameIndex[i] = _dragonIndexInterval / 2;
                    _curWinDataScroll[i][1] = _curWinDataScroll[i][0];
                }
                else
                {
                    _scrollStopFrameIndex[i] = 0;
                }
                _isPlaying[i] = true;
            }
        }

        /// <summary>
        /// Lands a reel: the results become the shown symbols and are copied to the strip start, so
        /// the next spin begins from what is on screen; then it reports ScrollEnd.
        /// </summary>
        private void _resetStopScroll(int realIdx)
        {
            _curShowDataScroll[realIdx] = _curWinDataScroll[realIdx].Clone() as int[];
            Array.ConstrainedCopy(
                _curShowDataScroll[realIdx], 0,
                _fakeDataScroll[realIdx], 0,
                m_PerScrollImgCount);
            for (int perIdx = 0; perIdx < m_PerScrollImgCount; perIdx++)
            {
                _curDataIndex[realIdx][perIdx] = _fixIndex(perIdx, 0, _fakeDataScroll[realIdx].Length);
                _curFrameIndex[realIdx][perIdx] = _scrollStopFrameIndex[realIdx] + _dragonIndexInterval * perIdx;
            }
            _changeScrollSymbols(realIdx);
            _curRealStatus[realIdx] = ScrollStatus.ScrollEnd;
            if (onStatusChange != null) onStatusChange(realIdx, _curRealStatus[realIdx]);
            Debug.Log("stop time " + Time.time);
        }

        /// <summary>
        /// Shows strip positions 0 onward at the stored stop frame and reports Default without
        /// changing any data.
        /// </summary>
        private void _resetNormalScroll(int realIdx)
        {
            for (int perIdx = 0; perIdx < m_PerScrollImgCount; perIdx++)
            {
                _curDataIndex[realIdx][perIdx] = _fixIndex(perIdx, 0, _fakeDataScroll[realIdx].Length);
                _curFrameIndex[realIdx][perIdx] = _scrollStopFrameIndex[realIdx] + _dragonIndexInterval * perIdx;
            }
            _changeScrollSymbols(realIdx);
            _curRealStatus[realIdx] = ScrollStatus.Default;
            if (onStatusChange != null) onStatusChange(realIdx, _curRealStatus[realIdx]);
        }

        /// <summary>
        /// Wraps an index by at most one period: (46, 0, 45) gives 1 and (−1, 0, 45) gives 44.
        /// Values further out stay out of range.
        /// </summary>
        private int _fixIndex(int curIndex, int min, int max)
        {
            if (curIndex < min) curIndex = max - (min - curIndex);
            else if (curIndex >= max) curIndex = curIndex - max + min;
            else { }
            return curIndex;
        }

        /// <summary>
        /// Allocates all per-reel arrays, so it must precede every other member. It then fills each
        /// strip's first symbols and shows them with status Default.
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

            for (int i = 0; i < _totalScrollCount; i++)
            {
                _curDataIndex[i] = new int[m_PerScrollImgCount];
                _curFrameIndex[i] = new int[m_PerScrollImgCount];
                _isPlaying[i] = false;
                _curRealStatus[i] = ScrollStatus.Default;
            }
            // Seeds the generator from the first four bytes of a new GUID.
            _rdmNum = new System.Random(BitConverter.ToInt32(Guid.NewGuid().ToByteArray(), 0));
            _dragonIndexInterval = m_DragonSptBlue.Length / m_PerScrollImgCount;
            _fakingScrollData1();

            for (int i = 0; i < _totalScrollCount; i++) _resetNormalScroll(i);
        }

        /// <summary>
        /// Refills the middle of each strip with random symbols, then writes the shown symbols at
        /// the start and the results at the end. It reads _curWinDataScroll, so SetWinData must
        /// already have run.
        /// </summary>
        private void _fakingScrollData()
        {
            int maxFakeData = m_TotalFakeCount - m_PerScrollImgCount;
            int dataCount = -1;
            int result = -1;
            int[] totalResult = null;
            for (int j = 0; j < _totalScrollCount; j++)
            {
                totalResult = _SYMBOL_IN_CONFIG_[j].Clone() as int[];
                // Starts from the last shown symbol, the neighbour of position 3, so runs continue
                // across the join.
                dataCount = _curShowDataScroll[j][m_PerScrollImgCount - 1];
                for (int i = 3; i < maxFakeData; i++)
                {
                    do
                    {
                        // Values 0–100, so the reroll branch takes 80 of 101 outcomes; otherwise
                        // the previous symbol repeats.
                        result = _rdmNum.Next(0, 101);
                        if (result < 80)
                        {
                            do
                            {
                                _fakeDataScroll[j][i] = _rdmNum.Next(1, 5);
                            } while (_fakeDataScroll[j][i] == dataCount);
                        }
                        else
                        {
                            _fakeDataScroll[j][i] = dataCount;
                        }
                    } while (_fakeDataScroll[j][i] <= 0 || totalResult[_fakeDataScroll[j][i] - 1] <= 0);
                    dataCount = _fakeDataScroll[j][i];
                }
                Array.ConstrainedCopy(_curShowDataScroll[j], 0, _fakeDataScroll[j], 0, m_PerScrollImgCount);
                Array.ConstrainedCopy(_curWinDataScroll[j], 0, _fakeDataScroll[j], maxFakeData, m_PerScrollImgCount);
            }
        }

        /// <summary>
        /// Creates each strip at full length and fills only its first m_PerScrollImgCount entries
        /// with symbols 1–4, copied into the shown set; the rest stays 0 until _fakingScrollData.
        /// </summary>
        private void _fakingScrollData1()
        {
            for (int j = 0; j < _totalScrollCount; j++)
            {
                _fakeDataScroll[j] = new int[m_TotalFakeCount];
                _curShowDataScroll[j] = new int[m_PerScrollImgCount];
                for (int i = 0; i < m_PerScrollImgCount; i++)
                {
                    _fakeDataScroll[j][i] = _rdmNum.Next(1, 5);
                    _curShowDataScroll[j][i] = _fakeDataScroll[j][i];
                }
            }
        }
        
        /// <summary>
        /// Steps one reel back one frame, moving to the previous strip symbol when the offset goes
        /// below 0.
        /// </summary>
        private void _resetOneScrollToPrev(int realIdx)
        {
            int dataIdx = 0;
            int frameIdx = 0;
            dataIdx = _curDataIndex[realIdx][0];
            frameIdx = _curFrameIndex[realIdx][0];
            if ((frameIdx -= 1) < 0)
            {
                frameIdx += _dragonIndexInterval;
                if ((dataIdx -= 1) < 0) dataIdx += _fakeDataScroll[realIdx].Length;
            }
            for (int perIdx = 0; perIdx < m_PerScrollImgCount; perIdx++)
            {
                _curDataIndex[realIdx][perIdx] = _fixIndex(dataIdx + perIdx, 0, _fakeDataScroll[realIdx].Length);
                _curFrameIndex[realIdx][perIdx] = frameIdx + _dragonIndexInterval * perIdx;
            }
            _changeScrollSymbols(realIdx);
        }

        /// <summary>
        /// Does nothing until MyStart has allocated _isPlaying. Each reel steps only once its
        /// scheduled time has passed, so stepping speed is set by the delays, not the frame rate.
        /// </summary>
        void Update()
        {
            if (_isPlaying != null)
            {
                for (int i = 0; i < _totalScrollCount; i++)
                {
                    if (_isPlaying[i] && _curScrollTime[i] < Time.time)
                    {
                        // Progress is the top image's strip position over the stop position, e.g.
                        // 21 / 42 = 0.5.
                        _curCurveValue = m_ScrollTimeClipAC.Evaluate((float)_curDataIndex[i][0] / _scrollStopDataIndex[i]);
                        if (_AC_DEFAULT_VALUE_ < _curCurveValue && _curCurveValue <= _AC_START_ACCELE_VALUE_)
                        {
                            if (_curRealStatus[i] != ScrollStatus.StartAccelerate)
                            {
                                _curRealStatus[i] = ScrollStatus.StartAccelerate;
                                if (onStatusChange != null) onStatusChange(i, _curRealStatus[i]);
                            }
                        }
                        else if (_AC_START_ACCELE_VALUE_ < _curCurveValue && _curCurveValue <= _AC_START_SLOW_VALUE_)
                        {
                            if (_curRealStatus[i] != ScrollStatus.FullSpeed)
                            {
                                _curRealStatus[i] = ScrollStatus.FullSpeed;
                                if (onStatusChange != null) onStatusChange(i, _curRealStatus[i]);
                            }
                        }
                        else if (
                            _AC_START_SLOW_VALUE_ < _curCurveValue
                            && _curCurveValue < _AC_STOP_VALUE_
                            && _curRealStatus[i] != ScrollStatus.StartSlowdown)
                        {
                            _curRealStatus[i] = ScrollStatus.StartSlowdown;
                            if (onStatusChange != null) onStatusChange(i, _curRealStatus[i]);
                        }

                        // With FPS 3: curve 0 steps 3 frames, 0.5 steps 3 − 1 = 2, and 1 gives 0,
                        // raised to 1 so the reel never stalls.
                        tempFps = m_EachWhrilFPS[i] - (int)(_curCurveValue * m_EachWhrilFPS[i]);
                        tempFps = tempFps > 0 ? tempFps : 1;
                        _resetOneScrollToNext(i, tempFps);
                        // A higher curve value means a longer wait; at 0.5 with interval 0.1 the
                        // next step comes 0.05 s later.
                        _curScrollTime[i] = Time.time + _curCurveValue * m_EachWhrilInterval[i];
                        // Lands only once both the strip position and the frame offset reach their
                        // stop values.
                        if (_curDataIndex[i][0] >= _scrollStopDataIndex[i] && _curFrameIndex[i][0] >= _scrollStopFrameIndex[i])
                        {
                            _resetStopScroll(i);
                            _isPlaying[i] = false;
                            _curScrollTime[i] = -1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves a reel forward by frameInterval frames. When the offset passes a symbol step it
        /// wraps and the strip position advances by one; e.g. with a step of 10, offset 8 + 3
        /// becomes 1 on the next symbol.
        /// </summary>
        private void _resetOneScrollToNext(
            int realIdx, int frameInterval = 1)
        {
            int dataIdx = 0;
            int frameIdx = 0;
            dataIdx = _curDataIndex[realIdx][0];
            frameIdx = _curFrameIndex[realIdx][0];
            frameIdx += frameInterval;
            if (frameIdx >= _dragonIndexInterval)
            {
                frameIdx -= _dragonIndexInterval;
                if ((dataIdx += 1) >= _fakeDataScroll[realIdx].Length) dataIdx -= _fakeDataScroll[realIdx].Length;
            }
            for (int perIdx = 0; perIdx < m_PerScrollImgCount; perIdx++)
            {
                _curDataIndex[realIdx][perIdx] = _fixIndex(dataIdx + perIdx, 0, _fakeDataScroll[realIdx].Length);
                _curFrameIndex[realIdx][perIdx] = frameIdx + _dragonIndexInterval * perIdx;
            }
            _changeScrollSymbols(realIdx);
        }

        /// <summary>
        /// Lets a playing reel skip ahead: it copies the three symbols now shown to the positions
        /// just before the stop block and jumps there, so the view stays the same while most of the
        /// spin is skipped.
        /// </summary>
        internal void ShiftReelBuffer(int realIdx)
        {
            if (realIdx < 0 || _totalScrollCount <= realIdx) return;
            if (!_isPlaying[realIdx]) return;
            int idx = _curDataIndex[realIdx][0];
            // With a stop index of 42 this is 39; nothing happens if the reel is already there or
            // past it.
            int stopStatus = _scrollStopDataIndex[realIdx] - 3;
            if (idx < stopStatus)
            {
                _fakeDataScroll[realIdx][stopStatus] = _fakeDataScroll[realIdx][idx];
                _fakeDataScroll[realIdx][stopStatus + 1] = _fakeDataScroll[realIdx][idx + 1];
                _fakeDataScroll[realIdx][stopStatus + 2] = _fakeDataScroll[realIdx][idx + 2];
                // Only the top index changes; the next forward step rebuilds the other positions
                // from it.
                _curDataIndex[realIdx][0] = _fixIndex(stopStatus, 0, _fakeDataScroll[realIdx].Length);
            }
            else { }
        }
    }
}
