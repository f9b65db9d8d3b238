/*
 * Keeps a running chip total and draws it as one or more 3D stacks of MeshFilters, with an
 * optional UI amount label and a FOLD/CHECK text. Each redraw asks the controller's
 * ComputeChipHeap for a jagged mesh array with one row per heap.
 * _Get3DModelAndUpdatePstFromChipsGoList then reuses, clones or hides chip objects to match and
 * places them from a position cache that the resting heaps and the flying copies share. Flying
 * chips out builds temporary clones where the resting chips sat, tweens each heap to its target,
 * destroys the clones and fires a stored callback. Init or InitializeChips must run first, because
 * every redraw uses the controller and the lists they create.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
namespace PointGame
{
    internal sealed class Point3DChips : MonoBehaviour
    {
        /// <summary>
        /// When set, each chip step gets random x and y scaling, so stacks look uneven.
        /// </summary>
        [SerializeField]
        bool m_IsNeedMessy;
        /// <summary>
        /// Template cloned for chips beyond those found at Init; clones are placed under the
        /// template's parent.
        /// </summary>
        [SerializeField]
        GameObject m_ChipsPrefab;
        /// <summary>
        /// Local offset between heap bases: heap i is laid out at i times this value, so heap 2
        /// starts at (-0.34, 0, 0) with the default.
        /// </summary>
        [SerializeField]
        Vector3 m_HeapClipValue = new Vector3(-0.17f, 0.0f, 0.0f);
        /// <summary>
        /// Step between chips inside a heap (chip j sits at j times this, possibly jittered). It is
        /// also the step used to predict where the next chip on a heap would go.
        /// </summary>
        [SerializeField]
        Vector3 m_CollectOffset;
        /// <summary>
        /// 3D text that shows FOLD or CHECK for those actions and is blank otherwise.
        /// </summary>
        [SerializeField]
        TextMesh m_CheckAndFoldShowText;
        /// <summary>
        /// Amount label; it is only updated when both it and m_UIChipsRootGo are assigned.
        /// </summary>
        [SerializeField]
        Text m_UIChipsText;
        [SerializeField]
        GameObject m_UIChipsRootGo;
        /// <summary>
        /// Chips currently held. The fly methods lower it before the animation starts, so readers
        /// see the post-fly value at once.
        /// </summary>
        private long _curTotalChipsCount;
        /// <summary>
        /// Per-heap values written by ComputeChipHeap on every resting redraw.
        /// </summary>
        private long[] _chipsValAry;
        /// <summary>
        /// Index of the last drawn heap: meshes.Length - 1 after a redraw, -1 when nothing was
        /// drawn, and 0 after a reset.
        /// </summary>
        private int _topGoIndex;
        private Point3DController _3DCtr;
        /// <summary>
        /// Resting heaps, with the outer index per heap and the inner index running up from the
        /// bottom chip. Heap 0 is seeded at Init, and entry [0][0] is the anchor for every position
        /// query. Surplus entries are hidden, not removed.
        /// </summary>
        private List<List<MeshFilter>> _chipsGoLst;
        /// <summary>
        /// Temporary chip clones for the current fly. They are rebuilt for each fly and destroyed
        /// when it ends or is cancelled.
        /// </summary>
        private List<List<MeshFilter>> _chipsGoForFlyLst;
        /// <summary>
        /// Cached local position per heap and chip. Reusing these keeps random jitter stable across
        /// redraws, and flying clones read the same cache so they start where resting chips were.
        /// </summary>
        private List<List<Vector3>> _chipsPstLst;
        /// <summary>
        /// World destinations with one entry per heap; heap i flies to index i.
        /// </summary>
        private Vector3[] _flyTargetPst;
        private UnityEngine.Coroutine _flyCor;
        private List<Tweener> _flyTweenerLst;
        /// <summary>
        /// Callback of a started fly. It is called with true once, when the animation ends or is
        /// cancelled, and is then cleared.
        /// </summary>
        private FlyCallback _callback;
        /// <summary>
        /// Timings in seconds: _flyCacheTime is the pause before clones appear, _flyTime2 is the
        /// tween duration and _flyDelay is the span over which one heap's chips are staggered.
        /// </summary>
        private float _flyCacheTime = 0.1f;
        private float _flyTime1 = 0.3f;
        private float _flyTime2 = 0.5f;
        private float _flyDelay = 0.2f;
        /// <summary>
        /// isFlown is true when an animated fly ends or a pending one is cancelled, and false when
        /// nothing flew or the change was applied without animation.
        /// </summary>
        internal delegate void FlyCallback(bool isFlown);
        /// <summary>
        /// Resets counters and lists and seeds heap 0 with the MeshFilters returned by
        /// GetComponentsInChildren, which includes this object and by default skips inactive
        /// children. It must run before anything that redraws.
        /// </summary>
        internal void Init(Point3DController controller)
        {
            _curTotalChipsCount = 0;
            _topGoIndex = 0;
            _3DCtr = controller;
            _chipsGoLst = new List<List<MeshFilter>>();
            _chipsGoForFlyLst = new List<List<MeshFilter>>();
            _chipsPstLst = new List<List<Vector3>>();
            _flyTweenerLst = new List<Tweener>();
            if (m_CheckAndFoldShowText != null)
            {
                m_CheckAndFoldShowText.text = string.Empty;
            }
            var tmp_meshFilterAry = gameObject.GetComponentsInChildren<MeshFilter>();
            _chipsGoLst.Add(new List<MeshFilter>(tmp_meshFilterAry));
        }
        /// <summary>
        /// Sets the action text, overwrites the total and redraws; SetChipsState does the same.
        /// </summary>
        internal void ApplyChipsState(vy action, long chipsCount)
        {
            _UpdateCheckAndFoldUI(action);
            _curTotalChipsCount = chipsCount;
            _UpdateUI(chipsCount);
        }
        /// <summary>
        /// Clones the chip template with an identity local transform; the layout sets its real
        /// position right after.
        /// </summary>
        private MeshFilter _NewChipsGo()
        {
            var tmp_go = Instantiate<GameObject>(m_ChipsPrefab, m_ChipsPrefab.transform.parent);
            tmp_go.transform.localPosition = Vector3.zero;
            tmp_go.transform.localRotation = Quaternion.Euler(Vector3.zero);
            tmp_go.transform.localScale = Vector3.one;
            var tmp_mf = tmp_go.GetComponent<MeshFilter>();
            return tmp_mf;
        }
        /// <summary>
        /// Same steps as CancelFlyAndRefresh.
        /// </summary>
        internal void ForceCancelFly()
        {
            if (_flyCor != null)
            {
                StopCoroutine(_flyCor);
                _flyCor = null;
            }
            _StopFlyTweener();
            _DestroyFlyChips();
            _UpdateUI(_curTotalChipsCount);
            if (_callback != null)
            {
                _callback(true);
                _callback = null;
            }
        }
        /// <summary>
        /// Hides this object and the amount label and blanks the action text; the total is kept.
        /// </summary>
        internal void DisableView()
        {
            gameObject.SetActive(false);
            if (m_UIChipsRootGo != null)
            {
                m_UIChipsRootGo.SetActive(false);
            }
            if (m_CheckAndFoldShowText != null)
            {
                m_CheckAndFoldShowText.text = string.Empty;
            }
        }
        /// <summary>
        /// Same steps as Init.
        /// </summary>
        internal void InitializeChips(Point3DController controller)
        {
            _curTotalChipsCount = 0;
            _topGoIndex = 0;
            _3DCtr = controller;
            _chipsGoLst = new List<List<MeshFilter>>();
            _chipsGoForFlyLst = new List<List<MeshFilter>>();
            _chipsPstLst = new List<List<Vector3>>();
            _flyTweenerLst = new List<Tweener>();
            if (m_CheckAndFoldShowText != null)
            {
                m_CheckAndFoldShowText.text = string.Empty;
            }
            var tmp_meshFilterAry = gameObject.GetComponentsInChildren<MeshFilter>();
            _chipsGoLst.Add(new List<MeshFilter>(tmp_meshFilterAry));
        }
        /// <summary>
        /// Redraws both displays for chipsCount; a count of zero hides the label, any other count
        /// shows it formatted.
        /// </summary>
        private void _UpdateUI(long chipsCount)
        {
            if (m_UIChipsText != null && m_UIChipsRootGo != null)
            {
                if (chipsCount == 0)
                {
                    m_UIChipsRootGo.SetActive(false);
                }
                else
                {
                    m_UIChipsRootGo.SetActive(true);
                    m_UIChipsText.text = MoneyFormatter.bdq(chipsCount);
                }
            }
            var tmp_chipsVal = default(UnityEngine.Mesh[][]);
            // A non-positive top value means there is nothing to draw.
            var tmp_top = _3DCtr.ComputeChipHeap(chipsCount, out _chipsValAry, out tmp_chipsVal);
            if (tmp_top <= 0)
            {
                // Everything is hidden and the position cache is dropped, so the next stack drawn
                // gets fresh positions and fresh jitter.
                _chipsGoLst.ForEach(
                    (heap) =>
                    {
                        heap.ForEach(
                            (chip) =>
                            {
                                chip.gameObject.SetActive(false);
                            });
                    });
                _chipsPstLst.Clear();
                _topGoIndex = -1;
                return;
            }
            _Get3DModelAndUpdatePstFromChipsGoList(tmp_chipsVal, _chipsGoLst);
            _topGoIndex = tmp_chipsVal.Length - 1;
        }
        /// <summary>
        /// World position of heap 0's bottom chip; that seeded chip must exist.
        /// GetChipAnchorPosition returns the same.
        /// </summary>
        internal Vector3 GetFirstChipPosition()
        {
            return _chipsGoLst[0][0].gameObject.transform.position;
        }
        /// <summary>
        /// Cancels any fly first, which may fire a pending callback with true and redraw with the
        /// old total. It then zeroes the total and clears the position cache before the final empty
        /// redraw. ClearChips does the same.
        /// </summary>
        internal void ResetChips()
        {
            CancelFlyAndRefresh();
            _curTotalChipsCount = 0;
            _topGoIndex = 0;
            if (m_CheckAndFoldShowText != null)
            {
                m_CheckAndFoldShowText.text = string.Empty;
            }
            _chipsPstLst = new List<List<Vector3>>();
            _UpdateUI(0);
        }
        internal Vector3 GetChipAnchorPosition()
        {
            return _chipsGoLst[0][0].gameObject.transform.position;
        }
        private void _StopFlyTweener()
        {
            // Kill(false) stops each tween where it stands instead of completing it, so chips do
            // not snap to their target.
            _flyTweenerLst.ForEach(
                (tweener) =>
                {
                    tweener.Kill(false);
                });
            _flyTweenerLst.Clear();
        }
        /// <summary>
        /// Flies out the whole total. With nothing held, it resets and reports false. Otherwise the
        /// stored total drops to zero at once, and the old amount is either animated toward
        /// targetPst or just cleared from view with callback(false). A running coroutine is stopped
        /// here; the new one cleans up its clones and tweens.
        /// </summary>
        internal void BeginFlyChips(bool isFly, UnityEngine.Vector3[] targetPst, Point3DChips.FlyCallback callback)
        {
            if (_curTotalChipsCount <= 0)
            {
                _UpdateCheckAndFoldUI(vy.NONE);
                ResetChips();
                if (callback != null)
                {
                    callback(false);
                }
                return;
            }
            _flyTargetPst = targetPst;
            var tmp_total = _curTotalChipsCount;
            _curTotalChipsCount = 0;
            if (isFly)
            {
                _callback = callback;
                if (_flyCor != null)
                {
                    StopCoroutine(_flyCor);
                }
                _flyCor = StartCoroutine(_DoFlyChips(tmp_total));
            }
            else
            {
                _UpdateUI(0);
                if (callback != null)
                {
                    callback(false);
                }
            }
        }
        /// <summary>
        /// Animates flyChipsCount chips from the resting heaps to _flyTargetPst, then cleans up and
        /// reports through _callback.
        /// </summary>
        private IEnumerator _DoFlyChips(long flyChipsCount)
        {
            // Removes leftovers of an earlier fly before new clones are built.
            _DestroyFlyChips();
            _StopFlyTweener();
            yield return new WaitForSeconds(_flyCacheTime);
            var tmp_chipsGo = default(GameObject);
            var tmp_chipsValAry = default(long[]);
            var tmp_chipsVal = default(UnityEngine.Mesh[][]);
            // The clones are laid out before the resting redraw, while _chipsPstLst still holds
            // the resting chips' spots. The redraw can trim that cache, and a zero total clears
            // it, so swapping these steps would lose the starting positions.
            var tmp_top = _3DCtr.ComputeChipHeap(flyChipsCount, out tmp_chipsValAry, out tmp_chipsVal);
            _Get3DModelAndUpdatePstFromChipsGoList(tmp_chipsVal, _chipsGoForFlyLst);
            _UpdateUI(_curTotalChipsCount);
            if (_chipsGoForFlyLst.Count > 0)
            {
                var tmp_middlePst = _chipsGoLst[0][0].transform.InverseTransformPoint(m_CollectOffset);
                var tmp_flyFloat = 0.0f;
                for (int tmp_i = 0; tmp_i < _chipsGoForFlyLst.Count; ++tmp_i)
                {
                    // Stagger step that spreads a heap's start times across _flyDelay; for
                    // example, 4 chips get a 0.05 s step and start at 0, 0.05, 0.1 and 0.15.
                    tmp_flyFloat = _flyDelay / _chipsGoForFlyLst[tmp_i].Count;
                    // Reversed so the top chip, which was placed last, leaves first with no delay.
                    _chipsGoForFlyLst[tmp_i].Reverse();
                    for (int tmp_j = 0; tmp_j < _chipsGoForFlyLst[tmp_i].Count; ++tmp_j)
                    {
                        tmp_chipsGo = _chipsGoForFlyLst[tmp_i][tmp_j].gameObject;
                        _flyTweenerLst.Add(
                            _InitTweener(tmp_chipsGo, _flyTargetPst[tmp_i], _flyTime2, tmp_flyFloat * tmp_j));
                    }
                }
                // The longest delay stays below _flyDelay, so this wait covers every tween: 0.5 +
                // 0.2 = 0.7 s with the defaults.
                yield return new WaitForSeconds(_flyTime2 + _flyDelay);
            }
            // The callback is cleared here, so the CancelFlyAndRefresh below does not call it a
            // second time.
            if (_callback != null)
            {
                _callback(true);
                _callback = null;
            }
            CancelFlyAndRefresh();
            yield break;
        }
        /// <summary>
        /// Stops the coroutine and tweens, destroys the clones and redraws the resting heaps with
        /// the current total, which a fly has already lowered. A pending callback is reported with
        /// true even when the animation was cut short. With no fly running, it only redraws.
        /// </summary>
        internal void CancelFlyAndRefresh()
        {
            if (_flyCor != null)
            {
                StopCoroutine(_flyCor);
                _flyCor = null;
            }
            _StopFlyTweener();
            _DestroyFlyChips();
            _UpdateUI(_curTotalChipsCount);
            if (_callback != null)
            {
                _callback(true);
                _callback = null;
            }
        }
        /// <summary>
        /// Same steps as ResetChips.
        /// </summary>
        internal void ClearChips()
        {
            CancelFlyAndRefresh();
            _curTotalChipsCount = 0;
            _topGoIndex = 0;
            if (m_CheckAndFoldShowText != null)
            {
                m_CheckAndFoldShowText.text = string.Empty;
            }
            _chipsPstLst = new List<List<Vector3>>();
            _UpdateUI(0);
        }
        /// <summary>
        /// Flies the difference between the total and remainCount and keeps remainCount; with a
        /// total of 500 and remainCount 200, 300 chips fly and 200 stay. It returns false and
        /// changes nothing when remainCount is above the total or negative. Without animation it
        /// redraws the remainder and reports false.
        /// </summary>
        internal bool FlyPartialChips(long remainCount, bool isFly, UnityEngine.Vector3[] targetPst, Point3DChips.FlyCallback callback)
        {
            var tmp_value = _curTotalChipsCount - remainCount;
            if (tmp_value < 0 || tmp_value > _curTotalChipsCount)
            {
                return false;
            }
            _curTotalChipsCount = remainCount;
            _flyTargetPst = targetPst;
            var tmp_chipsValAry = default(long[]);
            var tmp_chipsVal = default(UnityEngine.Mesh[][]);
            var tmp_top = _3DCtr.ComputeChipHeap(tmp_value, out tmp_chipsValAry, out tmp_chipsVal);
            if (isFly)
            {
                _callback = callback;
                if (_flyCor != null)
                {
                    StopCoroutine(_flyCor);
                }
                _flyCor = StartCoroutine(_DoFlyChips(tmp_value));
            }
            else
            {
                _UpdateUI(_curTotalChipsCount);
                if (callback != null)
                {
                    callback(false);
                }
            }
            return true;
        }
        /// <summary>
        /// DOMove works in world space, matching the world-space targets. InQuad starts slowly and
        /// speeds up toward the target. The tweener is returned so a cancel can kill it.
        /// </summary>
        private Tweener _InitTweener(GameObject chipsGo, Vector3 targetPst, float duration, float delay = 0.0f)
        {
            var tmp_ease = DG.Tweening.Ease.InQuad;
            var tmp_tw = chipsGo.transform.DOMove(targetPst, duration).SetEase(tmp_ease).SetDelay(delay);
            return tmp_tw;
        }
        /// <summary>
        /// Same steps as FlyPartialChips.
        /// </summary>
        internal bool TryFlyPartialChips(long remainCount, bool isFly, UnityEngine.Vector3[] targetPst, Point3DChips.FlyCallback callback)
        {
            var tmp_value = _curTotalChipsCount - remainCount;
            if (tmp_value < 0 || tmp_value > _curTotalChipsCount)
            {
                return false;
            }
            _curTotalChipsCount = remainCount;
            _flyTargetPst = targetPst;
            var tmp_chipsValAry = default(long[]);
            var tmp_chipsVal = default(UnityEngine.Mesh[][]);
            var tmp_top = _3DCtr.ComputeChipHeap(tmp_value, out tmp_chipsValAry, out tmp_chipsVal);
            if (isFly)
            {
                _callback = callback;
                if (_flyCor != null)
                {
                    StopCoroutine(_flyCor);
                }
                _flyCor = StartCoroutine(_DoFlyChips(tmp_value));
            }
            else
            {
                _UpdateUI(_curTotalChipsCount);
                if (callback != null)
                {
                    callback(false);
                }
            }
            return true;
        }
        /// <summary>
        /// Returns count world positions. For each leading heap, the position is one chip step
        /// above its last entry. Past the last heap, the positions are the bases of the heaps that
        /// would follow. With no heaps or an empty heap 0, it returns a single zero vector,
        /// including when count is 0.
        /// </summary>
        internal Vector3[] GetChipExitPositions(int count)
        {
            if (count <= 0 || _chipsGoLst.Count <= 0 || _chipsGoLst[0].Count <= 0)
            {
                return new Vector3[] {Vector3.zero};
            }
            var tmp_vAry = new List<Vector3>();
            var tmp_index = 0;
            var tmp_oldV3 = Vector3.zero;
            var tmp_v3 = Vector3.zero;
            // Each entry is moved, its world position read and its local position restored, so the
            // transform does the local-to-world conversion. With messy stacking the step is random
            // on each call. The loop stops at the first empty heap.
            for (int tmp_i = 0, tmp_ilen = Mathf.Min(count, _chipsGoLst.Count); tmp_i < tmp_ilen; ++tmp_i)
            {
                if (_chipsGoLst[tmp_i].Count > 0)
                {
                    tmp_index = _chipsGoLst[tmp_i].Count - 1;
                    tmp_oldV3 = _chipsGoLst[tmp_i][tmp_index].transform.localPosition;
                    _chipsGoLst[tmp_i][tmp_index].transform.localPosition += _GetOneChipsOffset();
                    tmp_v3 = _chipsGoLst[tmp_i][tmp_index].transform.position;
                    tmp_vAry.Add(tmp_v3);
                    _chipsGoLst[tmp_i][tmp_index].transform.localPosition = tmp_oldV3;
                }
                else
                {
                    break;
                }
            }
            // Heap bases follow the layout rule of i times m_HeapClipValue from chip [0][0]. For
            // count 3 with one heap, this yields heap 0's next spot and then x offsets of -0.17
            // and -0.34 with the default.
            if (tmp_vAry.Count < count)
            {
                for (int tmp_i = tmp_vAry.Count; tmp_i < count; ++tmp_i)
                {
                    tmp_oldV3 = _chipsGoLst[0][0].transform.localPosition + m_HeapClipValue * tmp_i;
                    tmp_v3 = _chipsGoLst[0][0].transform.parent.InverseTransformPoint(tmp_oldV3);
                    tmp_oldV3 = _chipsGoLst[0][0].transform.localPosition;
                    _chipsGoLst[0][0].transform.localPosition += m_HeapClipValue * tmp_i;
                    tmp_v3 = _chipsGoLst[0][0].transform.position;
                    tmp_vAry.Add(tmp_v3);
                    _chipsGoLst[0][0].transform.localPosition = tmp_oldV3;
                }
            }
            return tmp_vAry.ToArray();
        }
        /// <summary>
        /// Same steps as DisableView.
        /// </summary>
        internal void DeactivateView()
        {
            gameObject.SetActive(false);
            if (m_UIChipsRootGo != null)
            {
                m_UIChipsRootGo.SetActive(false);
            }
            if (m_CheckAndFoldShowText != null)
            {
                m_CheckAndFoldShowText.text = string.Empty;
            }
        }
        /// <summary>
        /// Shows this object and the amount label whatever the total is; the next redraw hides the
        /// label again if the total is zero. ShowChipsView does the same.
        /// </summary>
        internal void ActivateView()
        {
            gameObject.SetActive(true);
            if (m_UIChipsRootGo != null)
            {
                m_UIChipsRootGo.SetActive(true);
            }
            if (m_CheckAndFoldShowText != null)
            {
                m_CheckAndFoldShowText.text = string.Empty;
            }
        }
        /// <summary>
        /// Negative amounts are ignored, and zero still redraws. Adding chips also blanks the
        /// action text.
        /// </summary>
        internal void AddChips(long addCount)
        {
            if (addCount < 0)
            {
                return;
            }
            _curTotalChipsCount += addCount;
            _UpdateUI(_curTotalChipsCount);
            _UpdateCheckAndFoldUI(vy.NONE);
        }
        /// <summary>
        /// With messy stacking, x and y are each scaled by a random factor in [-range, range], so a
        /// step of (0.01, 0.02, 0) lands anywhere within ±0.01 in x and ±0.02 in y. z is never
        /// changed.
        /// </summary>
        private Vector3 _GetOneChipsOffset(float range = 1.0f)
        {
            var tmp_v = m_CollectOffset;
            if (m_IsNeedMessy)
            {
                tmp_v.x *= UnityEngine.Random.Range(-range, range);
                tmp_v.y *= UnityEngine.Random.Range(-range, range);
            }
            return tmp_v;
        }
        /// <summary>
        /// Same steps as ApplyChipsState.
        /// </summary>
        internal void SetChipsState(vy action, long chipsCount)
        {
            _UpdateCheckAndFoldUI(action);
            _curTotalChipsCount = chipsCount;
            _UpdateUI(chipsCount);
        }
        /// <summary>
        /// Same steps as GetChipExitPositions.
        /// </summary>
        internal UnityEngine.Vector3[] GetChipSpreadPositions(int count)
        {
            if (count <= 0 || _chipsGoLst.Count <= 0 || _chipsGoLst[0].Count <= 0)
            {
                return new Vector3[] {Vector3.zero};
            }
            var tmp_vAry = new List<Vector3>();
            var tmp_index = 0;
            var tmp_oldV3 = Vector3.zero;
            var tmp_v3 = Vector3.zero;
            for (int tmp_i = 0, tmp_ilen = Mathf.Min(count, _chipsGoLst.Count); tmp_i < tmp_ilen; ++tmp_i)
            {
                if (_chipsGoLst[tmp_i].Count > 0)
                {
                    tmp_index = _chipsGoLst[tmp_i].Count - 1;
                    tmp_oldV3 = _chipsGoLst[tmp_i][tmp_index].transform.localPosition;
                    _chipsGoLst[tmp_i][tmp_index].transform.localPosition += _GetOneChipsOffset();
                    tmp_v3 = _chipsGoLst[tmp_i][tmp_index].transform.position;
                    tmp_vAry.Add(tmp_v3);
                    _chipsGoLst[tmp_i][tmp_index].transform.localPosition = tmp_oldV3;
                }
                else
                {
                    break;
                }
            }
            if (tmp_vAry.Count < count)
            {
                for (int tmp_i = tmp_vAry.Count; tmp_i < count; ++tmp_i)
                {
                    tmp_oldV3 = _chipsGoLst[0][0].transform.localPosition + m_HeapClipValue * tmp_i;
                    tmp_v3 = _chipsGoLst[0][0].transform.parent.InverseTransformPoint(tmp_oldV3);
                    tmp_oldV3 = _chipsGoLst[0][0].transform.localPosition;
                    _chipsGoLst[0][0].transform.localPosition += m_HeapClipValue * tmp_i;
                    tmp_v3 = _chipsGoLst[0][0].transform.position;
                    tmp_vAry.Add(tmp_v3);
                    _chipsGoLst[0][0].transform.localPosition = tmp_oldV3;
                }
            }
            return tmp_vAry.ToArray();
        }
        /// <summary>
        /// This value is already lowered by a fly that is still animating; GetChipTotal returns the
        /// same.
        /// </summary>
        internal long GetTotalChips()
        {
            return _curTotalChipsCount;
        }
        /// <summary>
        /// Only FOLD and CHECK produce text; every other action, including values not listed,
        /// blanks it.
        /// </summary>
        private void _UpdateCheckAndFoldUI(vy action)
        {
            if (m_CheckAndFoldShowText != null)
            {
                switch (action)
                {
                    case vy.MIN_BLIND:
                    case vy.BIG_BLIND:
                        m_CheckAndFoldShowText.text = string.Empty;
                        break;
                    case vy.CALL:
                        m_CheckAndFoldShowText.text = string.Empty;
                        break;
                    case vy.FOLD:
                        m_CheckAndFoldShowText.text = "FOLD";
                        break;
                    case vy.CHECK:
                        m_CheckAndFoldShowText.text = "CHECK";
                        break;
                    case vy.ALLIN:
                    case vy.RIASE:
                    case vy.NONE:
                    default:
                        m_CheckAndFoldShowText.text = string.Empty;
                        break;
                }
            }
        }
        /// <summary>
        /// Matches goList to the mesh layout with one list per row. Chips are cloned when a row
        /// needs more, and surplus chips are hidden but kept for reuse. Null meshes leave
        /// everything unchanged.
        /// </summary>
        private void _Get3DModelAndUpdatePstFromChipsGoList(UnityEngine.Mesh[][] meshes, List<List<MeshFilter>> goList)
        {
            if (meshes == null)
            {
                return;
            }
            if (goList == null)
            {
                goList = new List<List<MeshFilter>>();
            }
            for (int tmp_i = 0; tmp_i < meshes.Length; ++tmp_i)
            {
                // Heaps are visited in order, so a missing heap list is always the next index.
                if (goList.Count <= tmp_i)
                {
                    goList.Add(new List<MeshFilter>());
                }
                if (meshes[tmp_i].Length > goList[tmp_i].Count)
                {
                    for (int tmp_j = goList[tmp_i].Count; tmp_j < meshes[tmp_i].Length; ++tmp_j)
                    {
                        goList[tmp_i].Add(_NewChipsGo());
                    }
                }
                else
                {
                    for (int tmp_j = meshes[tmp_i].Length; tmp_j < goList[tmp_i].Count; ++tmp_j)
                    {
                        if (goList[tmp_i][tmp_j] != null)
                        {
                            goList[tmp_i][tmp_j].gameObject.SetActive(false);
                        }
                    }
                }
                // Cache rows are created alongside the heaps and trimmed to the row length, so a
                // heap that shrinks and grows again gets fresh positions for its new top chips.
                if (_chipsPstLst.Count <= tmp_i)
                {
                    _chipsPstLst.Add(new List<Vector3>());
                }
                else if (_chipsPstLst[tmp_i].Count > meshes[tmp_i].Length)
                {
                    _chipsPstLst[tmp_i].RemoveRange(meshes[tmp_i].Length, _chipsPstLst[tmp_i].Count - meshes[tmp_i].Length);
                }
                for (int tmp_j = 0; tmp_j < meshes[tmp_i].Length; ++tmp_j)
                {
                    if (_chipsPstLst[tmp_i].Count <= tmp_j)
                    {
                        // New spot: j chip steps up plus i heap steps sideways; without jitter,
                        // chip 2 of heap 1 sits at 2*m_CollectOffset + m_HeapClipValue. It is
                        // stored so later redraws reuse it.
                        goList[tmp_i][tmp_j].transform.localPosition = _GetOneChipsOffset(1.0f) * tmp_j +
                            m_HeapClipValue * tmp_i;
                        _chipsPstLst[tmp_i].Add(goList[tmp_i][tmp_j].transform.localPosition);
                    }
                    else
                    {
                        goList[tmp_i][tmp_j].transform.localPosition = _chipsPstLst[tmp_i][tmp_j];
                    }
                    goList[tmp_i][tmp_j].gameObject.SetActive(true);
                    goList[tmp_i][tmp_j].mesh = meshes[tmp_i][tmp_j];
                    goList[tmp_i][tmp_j].name = tmp_i.ToString() + "-" + tmp_j.ToString();
                }
            }
            // Heaps beyond the current row count are hidden but kept.
            for (int tmp_i = meshes.Length; tmp_i < goList.Count; ++tmp_i)
            {
                for (int tmp_j = 0; tmp_j < goList[tmp_i].Count; ++tmp_j)
                {
                    if (goList[tmp_i][tmp_j] != null)
                    {
                        goList[tmp_i][tmp_j].gameObject.SetActive(false);
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as ActivateView.
        /// </summary>
        internal void ShowChipsView()
        {
            gameObject.SetActive(true);
            if (m_UIChipsRootGo != null)
            {
                m_UIChipsRootGo.SetActive(true);
            }
            if (m_CheckAndFoldShowText != null)
            {
                m_CheckAndFoldShowText.text = string.Empty;
            }
        }
        internal long GetChipTotal()
        {
            return _curTotalChipsCount;
        }
        /// <summary>
        /// Same steps as BeginFlyChips.
        /// </summary>
        internal void FlyChipsOut(bool isFly, UnityEngine.Vector3[] targetPst, Point3DChips.FlyCallback callback)
        {
            if (_curTotalChipsCount <= 0)
            {
                _UpdateCheckAndFoldUI(vy.NONE);
                ResetChips();
                if (callback != null)
                {
                    callback.Invoke(false);
                }
                return;
            }
            _flyTargetPst = targetPst;
            var tmp_total = _curTotalChipsCount;
            _curTotalChipsCount = 0;
            if (isFly)
            {
                _callback = callback;
                if (_flyCor != null)
                {
                    StopCoroutine(_flyCor);
                }
                _flyCor = StartCoroutine(_DoFlyChips(tmp_total));
            }
            else
            {
                _UpdateUI(0);
                if (callback != null)
                {
                    callback.Invoke(false);
                }
            }
        }
        /// <summary>
        /// Same steps as AddChips.
        /// </summary>
        internal void AddChipsAndRefresh(long addCount)
        {
            if (addCount < 0)
            {
                return;
            }
            _curTotalChipsCount += addCount;
            _UpdateUI(_curTotalChipsCount);
            _UpdateCheckAndFoldUI(vy.NONE);
        }
        /// <summary>
        /// Destroys every fly clone and empties the list, so the next fly builds new ones; Unity's
        /// Destroy takes effect at the end of the frame.
        /// </summary>
        private void _DestroyFlyChips()
        {
            if (_chipsGoForFlyLst.Count > 0)
            {
                for (int tmp_i = 0; tmp_i < _chipsGoForFlyLst.Count; ++tmp_i)
                {
                    for (int tmp_j = 0; tmp_j < _chipsGoForFlyLst[tmp_i].Count; ++tmp_j)
                    {
                        Destroy(_chipsGoForFlyLst[tmp_i][tmp_j].gameObject);
                    }
                }
                _chipsGoForFlyLst.Clear();
            }
        }
    }
}
