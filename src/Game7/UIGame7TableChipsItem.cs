/*
 * Drives one betting table's chip buttons. Each bet position appears twice, once in a horizontal
 * and once in a vertical layout, held in parallel arrays of buttons and of lighting overlays. Init
 * wires each button's click to a handler that turns the array index into a position code (number
 * index + 1, or external index + 60) and raises onNumberClickEvent or onExternClickEvent. An
 * attached UIGame7TableChipsPress reports press and exit, so the pressed cell gets a blue overlay,
 * and for an external bet so does every number cell it covers. Callers push bet amounts through
 * SetOneBetCount and blinking highlights through SetHighLightImage; both take a code where values
 * below the number count are number slots and 60 to 80 are external slots. SetBetStatus gates
 * clicks and presses, but exits and all display setters run regardless.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace Game7
{
    /// <summary>
    /// Needs a UIGame7TableChips on this GameObject or a parent, which supplies the chip sprites
    /// and the blue press sprite.
    /// </summary>
    public class UIGame7TableChipsItem : MonoBehaviour
    {
        /// <summary>
        /// Number slots for the horizontal layout. Slot i here and slot i in the vertical array are
        /// the same number, and this array's Length bounds every loop over numbers.
        /// </summary>
        [SerializeField] private Button[] mTableNumberChipsBtnHorizontal;
        [SerializeField] private Button[] mTableNumberChipsBtnVertical;
        /// <summary>
        /// External slots; entries may be null and the loops skip them. Slot i corresponds to type
        /// code i + 60.
        /// </summary>
        [SerializeField] private Button[] mTableExternalBtnHorizontal;
        [SerializeField] private Button[] mTableExternalBtnVertical;
        /// <summary>
        /// Overlays parallel to the button arrays: entry i lights button i, holding the blue press
        /// sprite on its Image and the Neibu/ShanShuo highlight children.
        /// </summary>
        [SerializeField] private Transform[] mTableNumberChipsBtnHorizontalForLighting;
        [SerializeField] private Transform[] mTableNumberChipsBtnVerticalForLighting;
        [SerializeField] private Transform[] mTableExternalBtnHorizontalForLighting;
        [SerializeField] private Transform[] mTableExternalBtnVerticalForLighting;

        /// <summary>
        /// Set only by SetBetStatus. False blocks clicks and presses but not exits, so an overlay
        /// lit while betting was open can still be cleared.
        /// </summary>
        private bool IsCanClick;

        /// <summary>
        /// Kept at zero or above by SetCurWillBetChipsCount.
        /// </summary>
        private long CurWillBetChipsCount;

        /// <summary>
        /// Tweens for the blinking ShanShuo child built by the latest highlight. There is one pair
        /// per item, shared by all slots, and any call that turns a highlight off kills it.
        /// </summary>
        private Tweener ShanShuoTweener1 = null;
        private Tweener ShanShuoTweener2 = null;

        /// <summary>
        /// Receives an external type code from 60 to 80.
        /// </summary>
        public OnClickDelegate onExternClickEvent;
        /// <summary>
        /// Receives a 1-based number, one more than the slot index.
        /// </summary>
        public OnClickDelegate onNumberClickEvent;

        private enum enTableTextType
        {
            Overall,
            Uncomfirmed,
            Comfirmed,
        }
        /// <summary>
        /// Receives a position code as described on the two events.
        /// </summary>
        public delegate void OnClickDelegate(int a);

        private void Start()
        {
        }
        /// <summary>
        /// Must run before input works: it registers listeners, then blanks every button's chip
        /// image and its three labels. AddListener appends, so each Init call registers the click
        /// handlers once more, while the press and exit callbacks are replaced by assignment.
        /// </summary>
        public void Init()
        {
            AddClickListener();
            foreach (var button in mTableNumberChipsBtnHorizontal)
            {
                ChangeButtonImage(button, false, 0, 0, 0, false);
            }
            foreach (var button in mTableNumberChipsBtnVertical)
            {
                ChangeButtonImage(button, false, 0, 0, 0, false);
            }
            foreach (var button in mTableExternalBtnHorizontal)
            {
                ChangeButtonImage(button, false, 0, 0, 0, false);
            }
            foreach (var button in mTableExternalBtnVertical)
            {
                ChangeButtonImage(button, false, 0, 0, 0, false);
            }
        }
        /// <summary>
        /// Blanks the bet display without touching overlays or listeners. For each non-null button,
        /// the second Image in its hierarchy turns fully transparent and the first three Text
        /// labels are emptied. Each button needs at least two Images and three Texts, or the
        /// indexing throws.
        /// </summary>
        public void ClearAllBet()
        {
            for (int i = 0; i < mTableNumberChipsBtnHorizontal.Length; i++)
            {
                if (mTableNumberChipsBtnHorizontal[i] == null)
                {
                    continue;
                }
                mTableNumberChipsBtnHorizontal[i].GetComponentsInChildren<Image>()[1].color = new Color(1, 1, 1, 0);
                mTableNumberChipsBtnHorizontal[i].GetComponentsInChildren<Text>()[0].text = string.Empty;
                mTableNumberChipsBtnHorizontal[i].GetComponentsInChildren<Text>()[1].text = string.Empty;
                mTableNumberChipsBtnHorizontal[i].GetComponentsInChildren<Text>()[2].text = string.Empty;
            }
            for (int i = 0; i < mTableNumberChipsBtnVertical.Length; i++)
            {
                if (mTableNumberChipsBtnVertical[i] == null)
                {
                    continue;
                }
                mTableNumberChipsBtnVertical[i].GetComponentsInChildren<Image>()[1].color = new Color(1, 1, 1, 0);
                mTableNumberChipsBtnVertical[i].GetComponentsInChildren<Text>()[0].text = string.Empty;
                mTableNumberChipsBtnVertical[i].GetComponentsInChildren<Text>()[1].text = string.Empty;
                mTableNumberChipsBtnVertical[i].GetComponentsInChildren<Text>()[2].text = string.Empty;
            }
            for (int i = 0; i < mTableExternalBtnHorizontal.Length; i++)
            {
                if (mTableExternalBtnHorizontal[i] == null)
                {
                    continue;
                }
                mTableExternalBtnHorizontal[i].GetComponentsInChildren<Image>()[1].color = new Color(1, 1, 1, 0);
                mTableExternalBtnHorizontal[i].GetComponentsInChildren<Text>()[0].text = string.Empty;
                mTableExternalBtnHorizontal[i].GetComponentsInChildren<Text>()[1].text = string.Empty;
                mTableExternalBtnHorizontal[i].GetComponentsInChildren<Text>()[2].text = string.Empty;
            }

            for (int i = 0; i < mTableExternalBtnVertical.Length; i++)
            {
                if (mTableExternalBtnVertical[i] == null)
                {
                    continue;
                }
                mTableExternalBtnVertical[i].GetComponentsInChildren<Image>()[1].color = new Color(1, 1, 1, 0);
                mTableExternalBtnVertical[i].GetComponentsInChildren<Text>()[0].text = string.Empty;
                mTableExternalBtnVertical[i].GetComponentsInChildren<Text>()[1].text = string.Empty;
                mTableExternalBtnVertical[i].GetComponentsInChildren<Text>()[2].text = string.Empty;
            }
        }

        /// <summary>
        /// Number arrays are indexed with no null check, so every number slot must hold a button;
        /// external arrays may have gaps. An existing press component is reused, and it is told its
        /// slot index, whether it is external and whether it is vertical.
        /// </summary>
        private void AddClickListener()
        {
            UIGame7TableChipsPress press = null;
            for (int i = 0; i < mTableNumberChipsBtnHorizontal.Length; i++)
            {
                // Copy of the loop counter. The lambda captures this per-iteration variable, so
                // button i reports i rather than the counter's final value.
                var index = i;
                mTableNumberChipsBtnHorizontal[i].onClick.AddListener(() => { HandleNumberButtonClick(index); });
                press = mTableNumberChipsBtnHorizontal[i].GetComponent<UIGame7TableChipsPress>();
                if (press == null)
                {
                    press = mTableNumberChipsBtnHorizontal[i].gameObject.AddComponent<UIGame7TableChipsPress>();
                }
                press.SetIndex(index);
                press.SetIsExternal(false);
                press.SetIsVertical(false);
                // Assignment rather than +=, so repeated setup leaves exactly one press callback
                // and one exit callback.
                press.onTableChipsPress = HandleNumberButtonPress;
                press.onTableChipsExit = HandleNumberButtonExit;
            }

            for (int i = 0; i < mTableNumberChipsBtnVertical.Length; i++)
            {
                var index = i;
                mTableNumberChipsBtnVertical[i].onClick.AddListener(() => { HandleNumberButtonClick(index); });
                press = mTableNumberChipsBtnVertical[i].GetComponent<UIGame7TableChipsPress>();
                if (press == null)
                {
                    press = mTableNumberChipsBtnVertical[i].gameObject.AddComponent<UIGame7TableChipsPress>();
                }
                press.SetIndex(index);
                press.SetIsExternal(false);
                press.SetIsVertical(true);
                press.onTableChipsPress = HandleNumberButtonPress;
                press.onTableChipsExit = HandleNumberButtonExit;
            }

            for (int i = 0; i < mTableExternalBtnHorizontal.Length; i++)
            {
                var index = i;
                if (mTableExternalBtnHorizontal[i] == null)
                {
                    continue;
                }
                // The horizontal and vertical copies of a slot send the same index, and the flag
                // passed here does not change the code that is raised.
                mTableExternalBtnHorizontal[i].onClick.AddListener(() => { HandleExternalButtonClick(index, false); });
                press = mTableExternalBtnHorizontal[i].GetComponent<UIGame7TableChipsPress>();
                if (press == null)
                {
                    press = mTableExternalBtnHorizontal[i].gameObject.AddComponent<UIGame7TableChipsPress>();
                }
                press.SetIndex(index);
                press.SetIsExternal(true);
                press.SetIsVertical(false);
                press.onTableChipsPress = HandleExternalButtonPress;
                press.onTableChipsExit = HandleExternalButtonExit;
            }

            for (int i = 0; i < mTableExternalBtnVertical.Length; i++)
            {
                var index = i;
                if (mTableExternalBtnVertical[i] == null)
                {
                    continue;
                }
                mTableExternalBtnVertical[i].onClick.AddListener(() => { HandleExternalButtonClick(index, true); });
                press = mTableExternalBtnVertical[i].GetComponent<UIGame7TableChipsPress>();
                if (press == null)
                {
                    press = mTableExternalBtnVertical[i].gameObject.AddComponent<UIGame7TableChipsPress>();
                }
                press.SetIndex(index);
                press.SetIsExternal(true);
                press.SetIsVertical(true);
                press.onTableChipsPress = HandleExternalButtonPress;
                press.onTableChipsExit = HandleExternalButtonExit;
            }
            press = null;
        }
        /// <summary>
        /// In 3D view, squashes the child named Image of each horizontal button to 80% height;
        /// otherwise it restores full height. Vertical buttons are left alone, and every horizontal
        /// number button must have a child named Image.
        /// </summary>
        public void Set3DSpecialTransform(bool _is3D)
        {
            for (int i = 0; i < mTableNumberChipsBtnHorizontal.Length; i++)
            {
                mTableNumberChipsBtnHorizontal[i].transform.Find("Image").GetComponent<Image>().rectTransform.localScale = new Vector2(1, _is3D ? 0.8f : 1);
            }
            for (int i = 0; i < mTableExternalBtnHorizontal.Length; i++)
            {
                if (mTableExternalBtnHorizontal[i] != null)
                {
                    mTableExternalBtnHorizontal[i].transform.Find("Image").GetComponent<Image>().rectTransform.localScale = new Vector2(1, _is3D ? 0.8f : 1);
                }
            }
        }
        /// <summary>
        /// Undoes AddClickListener: it removes all onClick listeners and destroys the press
        /// components, leaving each button bare.
        /// </summary>
        private void RemoveCliclListener()
        {
            UIGame7TableChipsPress press = null;
            foreach (var item in mTableNumberChipsBtnHorizontal)
            {
                item.onClick.RemoveAllListeners();
                press = item.GetComponent<UIGame7TableChipsPress>();
                if (press != null)
                {
                    GameObject.Destroy(press);
                }
            }
            foreach (var item in mTableNumberChipsBtnVertical)
            {
                item.onClick.RemoveAllListeners();
                press = item.GetComponent<UIGame7TableChipsPress>();
                if (press != null)
                {
                    GameObject.Destroy(press);
                }
            }
            foreach (var item in mTableExternalBtnHorizontal)
            {
                if (item != null)
                {
                    item.onClick.RemoveAllListeners();
                    press = item.GetComponent<UIGame7TableChipsPress>();
                    if (press != null)
                    {
                        GameObject.Destroy(press);
                    }
                }

            }
            foreach (var item in mTableExternalBtnVertical)
            {
                if (item != null)
                {
                    item.onClick.RemoveAllListeners();
                    press = item.GetComponent<UIGame7TableChipsPress>();
                    if (press != null)
                    {
                        GameObject.Destroy(press);
                    }
                }

            }
            press = null;
        }

        /// <summary>
        /// Detaches input before dropping references. The tween fields are cleared here without
        /// Kill.
        /// </summary>
        private void OnDestroy()
        {
            RemoveCliclListener();
            mTableNumberChipsBtnHorizontal = null;
            mTableNumberChipsBtnVertical = null;
            mTableExternalBtnHorizontal = null;
            mTableExternalBtnVertical = null;
            mTableNumberChipsBtnHorizontalForLighting = null;
            mTableNumberChipsBtnVerticalForLighting = null;
            mTableExternalBtnHorizontalForLighting = null;
            mTableExternalBtnVerticalForLighting = null;
            onExternClickEvent = null;
            onNumberClickEvent = null;
            ShanShuoTweener1 = null;
            ShanShuoTweener2 = null;
        }

        /// <summary>
        /// Converts the 0-based slot to a 1-based number: slot 0 raises 1 and slot 35 raises 36.
        /// </summary>
        private void HandleNumberButtonClick(int a)
        {
            if (!IsCanClick)
            {
                return;
            }
            a += 1;
            if (onNumberClickEvent != null)
            {
                onNumberClickEvent(a);
            }
        }
        /// <summary>
        /// Lights the pressed slot's overlay in both layouts with the parent's blue sprite. Any
        /// exception, such as an index past a lighting array, is logged rather than thrown.
        /// </summary>
        private void HandleNumberButtonPress(int a)
        {
            if (!IsCanClick)
            {
                return;
            }
            try
            {
                //显示这次的按键
                SetBlueImageShow(a, true, true);
            }
            catch (Exception e)
            {
                Debug.LogError("number press error " + e.Message);
            }
        }
        /// <summary>
        /// Not gated by IsCanClick, so releasing always clears the overlay.
        /// </summary>
        private void HandleNumberButtonExit(int a)
        {
            try
            {
                SetBlueImageShow(a, true, false);
            }
            catch (Exception e)
            {
                Debug.LogError("number up error " + e.Message);
            }
        }


        /// <summary>
        /// Raises the external type code: slot 0 gives 60 and slot 20 gives 80.
        /// </summary>
        private void HandleExternalButtonClick(int a, bool isVertical)
        {
            if (!IsCanClick)
            {
                return;
            }
            var tableType = GetExternalTypeFromIndex(a);
            if (onExternClickEvent != null)
            {
                onExternClickEvent((int)tableType);
            }
        }
        /// <summary>
        /// Slot + 60, the inverse of GetIndexFromExternalType.
        /// </summary>
        private enExternalType GetExternalTypeFromIndex(int a)
        {
            return (enExternalType)(a + 1 + 59);
        }
        /// <summary>
        /// Shifts to the type code first because SetBlueImageShow switches on it and
        /// SetExternButtonShow subtracts 60 again.
        /// </summary>
        private void HandleExternalButtonPress(int a)
        {
            a += 60;
            if (!IsCanClick)
            {
                return;
            }
            try
            {
                //显示这次的按键
                SetBlueImageShow(a, false, true);
            }
            catch (Exception e)
            {
                Debug.LogError("external press error " + e.Message);
            }
        }

        /// <summary>
        /// Same shift as the press handler so the matching overlay is turned off.
        /// </summary>
        private void HandleExternalButtonExit(int a)
        {
            a += 60;
            try
            {
                SetBlueImageShow(a, false, false);
            }
            catch (Exception e)
            {
                Debug.LogError("number up error " + e.Message);
            }
        }


        /// <summary>
        /// Code a is either a 0-based number slot below the number count or an external type from
        /// 60 to 80. Codes of 81 and above are logged and ignored; negatives, and codes between the
        /// number count and 60, pass through SetButtonShow with no effect. b fills the first label,
        /// while allCount and overallCount choose the sprite and fill the other two labels.
        /// </summary>
        public void SetOneBetCount(int a, long b, long allCount, long overallCount, bool hasComfirmed)
        {
            if (a >= 81)
            {
                UnityEngine.Debug.LogError("one bet out of range");
                return;
            }
            SetButtonShow(a, b, allCount, overallCount, hasComfirmed);
        }
        /// <summary>
        /// Uses the same code ranges as SetOneBetCount but toggles the blinking highlight, built
        /// from template go, on both lighting overlays of the slot.
        /// </summary>
        public void SetHighLightImage(GameObject go, int a, bool isOn)
        {
            if (a >= 81)
            {
                UnityEngine.Debug.LogError("one bet out of range");
                return;
            }
            if (a < 0)
            {
                return;
            }
            if (a < mTableNumberChipsBtnHorizontal.Length)
            {
                SetHighLightImageShow(mTableNumberChipsBtnVerticalForLighting[a].GetComponent<RectTransform>(), go, isOn);
                SetHighLightImageShow(mTableNumberChipsBtnHorizontalForLighting[a].GetComponent<RectTransform>(), go, isOn);

            }
            else if (59 < a && a < 81)
            {
                // Example: code 75 gives external slot 15.
                int index = GetIndexFromExternalType((enExternalType)a);
                SetHighLightImageShow(mTableExternalBtnHorizontalForLighting[index].GetComponent<RectTransform>(), go, isOn);
                SetHighLightImageShow(mTableExternalBtnVerticalForLighting[index].GetComponent<RectTransform>(), go, isOn);
            }
        }
        /// <summary>
        /// Takes a type code and subtracts 60, so code 60 lights external slot 0 in both layouts.
        /// Turning off removes the sprite and leaves alpha at 2/255 rather than fully transparent.
        /// </summary>
        private void SetExternButtonShow(int a, bool isOn, Sprite sprite)
        {
            a -= 60;
            mTableExternalBtnHorizontalForLighting[a].GetComponent<Image>().sprite = isOn ? sprite : null;
            mTableExternalBtnHorizontalForLighting[a].GetComponent<Image>().color = isOn ? new Color(1, 1, 1, 1) : new Color(1, 1, 1, 2f / 255);
            mTableExternalBtnHorizontalForLighting[a].GetComponent<Image>().type = Image.Type.Sliced;

            mTableExternalBtnVerticalForLighting[a].GetComponent<Image>().sprite = isOn ? sprite : null;
            mTableExternalBtnVerticalForLighting[a].GetComponent<Image>().color = isOn ? new Color(1, 1, 1, 1) : new Color(1, 1, 1, 2f / 255);
            mTableExternalBtnVerticalForLighting[a].GetComponent<Image>().type = Image.Type.Sliced;
        }
        /// <summary>
        /// Code minus 60: 60 maps to 0 and 80 maps to 20.
        /// </summary>
        private int GetIndexFromExternalType(enExternalType a)
        {
            return (int)a - 59 - 1;
        }
        /// <summary>
        /// Routes to both layout copies; b, c, d and e become ChangeButtonImage's own amount,
        /// allCount, overallCount and confirmed flag.
        /// </summary>
        private void SetButtonShow(int a, long b, long c, long d, bool e)
        {
            if (a < 0)
            {
                return;
            }
            if (a < mTableNumberChipsBtnHorizontal.Length)
            {
                ChangeButtonImage(mTableNumberChipsBtnVertical[a], true, b, c, d, e);
                ChangeButtonImage(mTableNumberChipsBtnHorizontal[a], true, b, c, d, e);
            }
            else if (59 < a && a < 81)
            {
                int index = GetIndexFromExternalType((enExternalType)a);
                ChangeButtonImage(mTableExternalBtnHorizontal[index], true, b, c, d, e);
                ChangeButtonImage(mTableExternalBtnVertical[index], true, b, c, d, e);
            }
        }
        /// <summary>
        /// 显示数字筹码选种样式
        /// </summary>
        private void SetNumberButtonShow(int a, bool isOn, Sprite sprite)
        {
            // Index is 0-based into both number lighting arrays. On shows the sprite at full
            // opacity; off removes it and leaves alpha at 2/255. Image type is set to Sliced on
            // every call.
            mTableNumberChipsBtnHorizontalForLighting[a].GetComponent<Image>().sprite = isOn ? sprite : null;
            mTableNumberChipsBtnHorizontalForLighting[a].GetComponent<Image>().color = isOn ? new Color(1, 1, 1, 1) : new Color(1, 1, 1, 2f / 255);
            mTableNumberChipsBtnHorizontalForLighting[a].GetComponent<Image>().type = Image.Type.Sliced;

            mTableNumberChipsBtnVerticalForLighting[a].GetComponent<Image>().sprite = isOn ? sprite : null;
            mTableNumberChipsBtnVerticalForLighting[a].GetComponent<Image>().color = isOn ? new Color(1, 1, 1, 1) : new Color(1, 1, 1, 2f / 255);
            mTableNumberChipsBtnVerticalForLighting[a].GetComponent<Image>().type = Image.Type.Sliced;
        }
        /// <summary>
        /// If b is false, or c, d and e are all zero, the chip image is hidden and the three labels
        /// are emptied. Otherwise label k shows GetKg of its value when that value is positive,
        /// empties when it is zero, and keeps its old text when it is negative. Example: c=500,
        /// d=-1, e=-1 leaves the sprite and labels 1 and 2 untouched and sets label 0 from 500.
        /// </summary>
        private void ChangeButtonImage(Button a, bool b, long c = 0, long d = 0, long e = 0, bool f = false)
        {
            if (a == null)
            {
                return;
            }
            if (b)
            {
                if (c != 0 || d != 0 || e != 0)
                {

                    var allCount = d;
                    // The only case that skips the sprite update: a positive own amount with both
                    // totals at -1.
                    if (d == -1 && e == -1 && c > 0)
                    {

                    }
                    else
                    {

                        long overallCount = e;
                        a.transform.Find("Image").GetComponent<Image>().color = new Color(1, 1, 1, 1);
                        // The sprite comes from the parent UIGame7TableChips based on the totals
                        // and the confirmed flag; that call also receives the second Image in the
                        // button's hierarchy.
                        a.transform.Find("Image").GetComponent<Image>().sprite = GetComponentInParent<UIGame7TableChips>().GetChipsImg(allCount, overallCount, a.GetComponentsInChildren<Image>()[1], f);
                    }

                    // Labels 0, 1 and 2 show the own amount, allCount and overallCount
                    // respectively.
                    if (c > 0)
                    {
                        a.GetComponentsInChildren<Text>()[0].text = UIGame7Config.GetKg(c);
                    }
                    else if (c == 0)
                    {
                        a.GetComponentsInChildren<Text>()[0].text = string.Empty;
                    }
                    if (d > 0)
                    {
                        a.GetComponentsInChildren<Text>()[1].text = UIGame7Config.GetKg(d);
                    }
                    else if (d == 0)
                    {
                        a.GetComponentsInChildren<Text>()[1].text = string.Empty;
                    }

                    if (e > 0)
                    {
                        a.GetComponentsInChildren<Text>()[2].text = UIGame7Config.GetKg(e);
                    }
                    else if (e == 0)
                    {
                        a.GetComponentsInChildren<Text>()[2].text = string.Empty;
                    }
                }
                else
                {
                    // All three amounts at zero counts as no bet on this slot.
                    a.transform.Find("Image").GetComponent<Image>().color = new Color(1, 1, 1, 0);
                    a.GetComponentsInChildren<Text>()[0].text = string.Empty;
                    a.GetComponentsInChildren<Text>()[1].text = string.Empty;
                    a.GetComponentsInChildren<Text>()[2].text = string.Empty;
                }
            }
            else
            {
                a.transform.Find("Image").GetComponent<Image>().color = new Color(1, 1, 1, 0);
                a.GetComponentsInChildren<Text>()[0].text = string.Empty;
                a.GetComponentsInChildren<Text>()[1].text = string.Empty;
                a.GetComponentsInChildren<Text>()[2].text = string.Empty;
            }
        }
        /// <summary>
        /// Manages two children of the overlay, found by name. Neibu is a copy of template go with
        /// its first child removed; ShanShuo is a copy of that first child and it blinks. Turning
        /// off kills the shared tweens and destroys both children. Turning on creates only the
        /// missing ones, so repeated on calls do not stack copies. Exceptions are logged.
        /// </summary>
        private void SetHighLightImageShow(RectTransform rect1, GameObject go, bool isOn)
        {
            try
            {
                Transform imgShanShuo = null;

                var transform = rect1.Find("Neibu");
                imgShanShuo = rect1.Find("ShanShuo");

                if (!isOn)
                {
                    // Kills whichever tweens were created last, which may belong to another slot's
                    // highlight.
                    if (ShanShuoTweener1 != null)
                    {
                        ShanShuoTweener1.Kill();
                    }
                    ShanShuoTweener1 = null;
                    if (ShanShuoTweener2 != null)
                    {
                        ShanShuoTweener2.Kill();
                    }
                    ShanShuoTweener2 = null;
                    if (transform != null)
                    {
                        Destroy(transform.gameObject);
                    }
                    if (imgShanShuo != null)
                    {
                        Destroy(imgShanShuo.gameObject);
                    }
                }
                else
                {
                    // Without a template there is nothing to build. The off path needs no
                    // template, which is why RemoveAllHighLight passes null.
                    if (go == null)
                    {
                        return;
                    }

                    // A missing Neibu means this overlay has no highlight yet.
                    if (transform == null)
                    {
                        RectTransform rect = UnityEngine.Object.Instantiate(go).GetComponent<RectTransform>();
                        rect.SetParent(rect1);
                        rect.localPosition = Vector2.zero;
                        rect.sizeDelta = rect1.sizeDelta;
                        rect.pivot = new Vector2(0.5f, 0.5f);
                        rect.rotation = new Quaternion(0, 0, 0, 0);
                        rect.localScale = new Vector3(1, 1, 1);
                        // Placed first so it draws behind the overlay's other children.
                        rect.SetSiblingIndex(0);
                        rect.name = "Neibu";
                        rect.gameObject.SetActive(true);
                        // The copy's first child is dropped because the ShanShuo copy below
                        // supplies that part on its own.
                        Destroy(rect.GetChild(0).gameObject);
                    }
                    if (imgShanShuo == null)
                    {
                        RectTransform rect3 = UnityEngine.Object.Instantiate(go.transform.GetChild(0).gameObject).GetComponent<RectTransform>();
                        rect3.SetParent(rect1);
                        rect3.localPosition = Vector2.zero;
                        rect3.sizeDelta = rect1.sizeDelta;
                        rect3.pivot = new Vector2(0.5f, 0.5f);
                        rect3.rotation = new Quaternion(0, 0, 0, 0);
                        // Starts slightly smaller than the overlay; the scale tween grows it to 1
                        // x 1.02 on each loop.
                        rect3.localScale = new Vector3(0.98f, 0.92f, 1);
                        // Also placed first, so it ends up before Neibu and draws behind it.
                        rect3.SetSiblingIndex(0);
                        rect3.name = "ShanShuo";
                        rect3.gameObject.SetActive(true);
                        imgShanShuo = rect3;
                        imgShanShuo.GetComponent<Image>().color = new Color(1, 1, 1, 0);
                        // SetLoops(-1) repeats forever, restarting each cycle. Together with the
                        // alpha tween from 0 to 1, this gives a pulse lasting TweenShanShuoTime,
                        // and only the newest pair stays referenced in the fields.
                        ShanShuoTweener1 = imgShanShuo.transform.DOScale(new Vector3(1, 1.02f, 1), UIGame7Config.TweenShanShuoTime)
                                    .SetLoops(-1)
                                    .SetEase(Ease.OutQuint);
                        ShanShuoTweener2 = DOTween.ToAlpha(() => imgShanShuo.GetComponent<Image>().color, x => imgShanShuo.GetComponent<Image>().color = x, 1, UIGame7Config.TweenShanShuoTime)
                                    .SetLoops(-1)
                                    .SetEase(Ease.OutQuint);
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogError("报错了 ,, " + e.Message);
            }
        }


        /// <summary>
        /// Turns off highlights on both layouts for every number slot and for every external slot
        /// that has a button.
        /// </summary>
        public void RemoveAllHighLight()
        {
            for (int i = 0; i < mTableNumberChipsBtnHorizontal.Length; i++)
            {
                if (i < mTableNumberChipsBtnHorizontal.Length)
                {
                    SetHighLightImageShow(mTableNumberChipsBtnVerticalForLighting[i].GetComponent<RectTransform>(), null, false);
                    SetHighLightImageShow(mTableNumberChipsBtnHorizontalForLighting[i].GetComponent<RectTransform>(), null, false);

                }
            }

            for (int i = 0; i < mTableExternalBtnHorizontal.Length; i++)
            {
                if (mTableExternalBtnHorizontal[i] == null)
                {
                    continue;
                }
                SetHighLightImageShow(mTableExternalBtnHorizontalForLighting[i].GetComponent<RectTransform>(), null, false);
                SetHighLightImageShow(mTableExternalBtnVerticalForLighting[i].GetComponent<RectTransform>(), null, false);

            }
        }
        /// <summary>
        /// a is a 0-based number slot when isNumber is true, otherwise an external type code from
        /// 60 to 80. An external code lights its own overlay and then every number slot it covers,
        /// based on the current table type from UIGame7Root. Begin, End and types without a case
        /// light only their own overlay.
        /// </summary>
        private void SetBlueImageShow(int a, bool isNumber, bool isOn)
        {
            // Fetched from the parent on every call.
            Sprite sprite = GetComponentInParent<UIGame7TableChips>().GetBlueSprite();
            if (isNumber)
            {
                SetNumberButtonShow(a, isOn, sprite);
            }
            else
            {
                SetExternButtonShow(a, isOn, sprite);
                switch ((enExternalType)a)
                {
                    case enExternalType.Begin:
                        break;
                    case enExternalType.Red:
                        for (int i = 0; i < mTableNumberChipsBtnHorizontal.Length; i++)
                        {
                            // Colour is looked up by 1-based number, so slot i is number i + 1.
                            var color = UIGame7Config.GetNumberColor(UIGame7Root.Instance.CurTableType, i + 1);
                            if (color == Color.red)
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                        }
                        break;
                    case enExternalType.Black:
                        for (int i = 0; i < mTableNumberChipsBtnHorizontal.Length; i++)
                        {
                            var color = UIGame7Config.GetNumberColor(UIGame7Root.Instance.CurTableType, i + 1);
                            if (color == Color.black)
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                        }
                        break;
                    case enExternalType.Small:
                        // Small covers slots 0 to mid-1 and Big covers slot mid to the end, where
                        // mid is GetTableMidNum for the table. For example, mid 18 splits the
                        // table into 0-17 and 18 onward.
                        for (int i = 0; i < UIGame7Config.GetTableMidNum(UIGame7Root.Instance.CurTableType); i++)
                        {
                            SetNumberButtonShow(i, isOn, sprite);
                        }
                        break;
                    case enExternalType.Big:
                        for (int i = UIGame7Config.GetTableMidNum(UIGame7Root.Instance.CurTableType); i < mTableNumberChipsBtnHorizontal.Length; i++)
                        {
                            SetNumberButtonShow(i, isOn, sprite);
                        }
                        break;
                    case enExternalType.Even:
                        for (int i = 0; i < mTableNumberChipsBtnHorizontal.Length; i++)
                        {
                            // Parity is taken from the number i + 1 on most tables but from the
                            // slot index on T50: slot 1 counts as even elsewhere, while slot 2
                            // counts as even on T50.
                            if ((i % 2 != 0 && UIGame7Root.Instance.CurTableType != enTableType.T50))
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                            else if (i % 2 == 0 && UIGame7Root.Instance.CurTableType == enTableType.T50)
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                        }
                        break;
                    case enExternalType.Odd:
                        for (int i = 0; i < mTableNumberChipsBtnHorizontal.Length; i++)
                        {
                            if (i % 2 == 0 && UIGame7Root.Instance.CurTableType != enTableType.T50)
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                            else if ((i % 2 != 0 && UIGame7Root.Instance.CurTableType == enTableType.T50))
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                        }
                        break;
                    case enExternalType.TwoToOne1:
                        for (int i = 0; i < mTableNumberChipsBtnHorizontal.Length; i++)
                        {
                            // Columns: TwoToOne1 lights slots 0, 3, 6 and so on, TwoToOne2 starts
                            // at 1, and TwoToOne3 starts at 2, each stepping by 3.
                            if ((i + 1) % 3 == 1)
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                        }
                        break;
                    case enExternalType.TwoToOne2:
                        for (int i = 0; i < mTableNumberChipsBtnHorizontal.Length; i++)
                        {
                            if ((i + 1) % 3 == 2)
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                        }
                        break;
                    case enExternalType.TwoToOne3:
                        for (int i = 0; i < mTableNumberChipsBtnHorizontal.Length; i++)
                        {
                            if ((i + 1) % 3 == 0)
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                        }
                        break;
                    case enExternalType.BigEven:
                        // BigEven starts at mid + 1 while BigOdd below starts at mid; both use the
                        // same per-table parity rule as Even. For example, on a non-T50 table with
                        // mid 18 this lights slots 19, 21 and so on.
                        for (int i = UIGame7Config.GetTableMidNum(UIGame7Root.Instance.CurTableType) + 1; i < mTableNumberChipsBtnHorizontal.Length; i++)
                        {
                            if (i % 2 == 0 && UIGame7Root.Instance.CurTableType == enTableType.T50)
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                            else if ((i % 2 != 0 && UIGame7Root.Instance.CurTableType != enTableType.T50))
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                        }
                        break;
                    case enExternalType.BigOdd:
                        for (int i = UIGame7Config.GetTableMidNum(UIGame7Root.Instance.CurTableType); i < mTableNumberChipsBtnHorizontal.Length; i++)
                        {
                            if (i % 2 != 0 && UIGame7Root.Instance.CurTableType == enTableType.T50)
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                            else if (i % 2 == 0 && UIGame7Root.Instance.CurTableType != enTableType.T50)
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }

                        }
                        break;
                    case enExternalType.SmallEven:
                        for (int i = 0; i < UIGame7Config.GetTableMidNum(UIGame7Root.Instance.CurTableType); i++)
                        {
                            if (i % 2 == 0 && UIGame7Root.Instance.CurTableType == enTableType.T50)
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                            else if ((i % 2 != 0 && UIGame7Root.Instance.CurTableType != enTableType.T50))
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                        }
                        break;
                    case enExternalType.SmallOdd:
                        for (int i = 0; i < UIGame7Config.GetTableMidNum(UIGame7Root.Instance.CurTableType); i++)
                        {
                            if (i % 2 != 0 && UIGame7Root.Instance.CurTableType == enTableType.T50)
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                            else if (i % 2 == 0 && UIGame7Root.Instance.CurTableType != enTableType.T50)
                            {
                                SetNumberButtonShow(i, isOn, sprite);
                            }
                        }
                        break;
                    case enExternalType.Head0:

                        // Head ranges are fixed blocks of ten slots, from 0-9 up to 40-49, and are
                        // not bounded by the number count.
                        for (int i = 0; i <= 9; i++)
                        {
                            SetNumberButtonShow(i, isOn, sprite);
                        }

                        break;
                    case enExternalType.Head1:

                        for (int i = 10; i <= 19; i++)
                        {
                            SetNumberButtonShow(i, isOn, sprite);
                        }
                        break;
                    case enExternalType.Head2:

                        for (int i = 20; i <= 29; i++)
                        {
                            SetNumberButtonShow(i, isOn, sprite);
                        }
                        break;
                    case enExternalType.Head3:

                        for (int i = 30; i <= 39; i++)
                        {
                            SetNumberButtonShow(i, isOn, sprite);
                        }
                        break;
                    case enExternalType.Head4:

                        for (int i = 40; i <= 49; i++)
                        {
                            SetNumberButtonShow(i, isOn, sprite);
                        }
                        break;
                    case enExternalType.FirstTwelve:

                        // Dozens are fixed slot blocks: 0-11, 12-23 and 24-35.
                        for (int i = 0; i < 12; i++)
                        {
                            SetNumberButtonShow(i, isOn, sprite);
                        }

                        break;
                    case enExternalType.SecondTwelve:

                        for (int i = 12; i < 24; i++)
                        {
                            SetNumberButtonShow(i, isOn, sprite);
                        }
                        break;
                    case enExternalType.ThirdTwelve:

                        for (int i = 24; i < 36; i++)
                        {
                            SetNumberButtonShow(i, isOn, sprite);
                        }

                        break;
                    case enExternalType.End:
                        break;
                }
            }
        }

        /// <summary>
        /// False blocks clicks and presses; bet displays and highlights can still be set.
        /// </summary>
        public void SetBetStatus(bool _isCanClick)
        {
            IsCanClick = _isCanClick;
        }
        /// <summary>
        /// 设置最近一次将要投注的筹码历史值（设置给pool）
        /// </summary>
        public void SetCurWillBetChipsCount(long _count)
        {
            // Zero and negative counts are stored as 0.
            if (_count > 0)
            {
                CurWillBetChipsCount = _count;
            }
            else
            {
                CurWillBetChipsCount = 0;
            }
        }
        private void OnEnable()
        {
        }

        /// <summary>
        /// GetComponentsInChildren lists child 0's own RectTransform first, so index 1 is the next
        /// RectTransform in its hierarchy order.
        /// </summary>
        public RectTransform GetHorizontalRect()
        {
            return transform.GetChild(0).GetComponentsInChildren<RectTransform>()[1];
        }

        /// <summary>
        /// Same lookup as GetHorizontalRect, applied to child 1.
        /// </summary>
        public RectTransform GetVerticalRect()
        {
            return transform.GetChild(1).GetComponentsInChildren<RectTransform>()[1];
        }

        /// <summary>
        /// Clears the blue press overlays on both layouts. External slots are converted back to
        /// type codes with i + 60 because SetExternButtonShow subtracts 60, and slots without a
        /// button are skipped.
        /// </summary>
        public void RemoveAllBlueImg()
        {
            for (int i = 0; i < mTableNumberChipsBtnHorizontalForLighting.Length; i++)
            {
                SetNumberButtonShow(i, false, null);
            }
            for (int i = 0; i < mTableExternalBtnHorizontalForLighting.Length; i++)
            {
                if (mTableExternalBtnHorizontal[i] == null)
                {
                    continue;
                }
                SetExternButtonShow(i + 59 + 1, false, null);
            }
        }
    }
}
