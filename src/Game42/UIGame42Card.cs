/*
 * Drives one two-digit card in a Unity UI. It holds the card's number split into tens and units,
 * shows each digit as a sprite, and switches which child faces are visible. ShowValue (or
 * SetValue) fills in the digits and sprites. ApplyFace is reached through the many Show, Reveal
 * and Conceal wrappers and sets the back, front, mask and light-mask children from one flags
 * value. Child transforms and images are looked up lazily by child index and cached, so the
 * prefab's child order is a precondition. The remaining methods read, set or tween the card's
 * position, rotation and scale, and the final region maps other callers' names onto these methods.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Game42
{
    internal class UIGame42Card : MonoBehaviour
    {
        /// <summary>
        /// Bit flags, so a face state can combine the front with one overlay: for example, Front |
        /// Mask is 12. Hide has no child of its own. Passing it alone turns every face child off,
        /// while the card object itself stays active.
        /// </summary>
        [System.Flags]
        private enum CardFace
        {
            Hide = 1,
            Back = 2,
            Front = 4,
            Mask = 8,
            LightMask = 16
        }

        /// <summary>
        /// The last state passed to ApplyFace. It starts as Front without touching the children, so
        /// IsFront reads true before any face call, whatever the prefab shows.
        /// </summary>
        private CardFace face = CardFace.Front;
        private Transform backFace;
        private Transform frontFace;
        private Transform maskFace;
        private Transform lightMaskFace;
        private Image tensImage;
        private Image unitsImage;
        /// <summary>
        /// The whole value last given to ShowValue or SetValue. The tens and units fields hold its
        /// digits, and SwapDigits exchanges those without changing this value.
        /// </summary>
        private int number;
        private int tens;
        private int units;

        /// <summary>
        /// CardValue and Value both return the whole number. Tens/TensDigit and Units/UnitsDigit
        /// return the stored digits.
        /// </summary>
        internal int CardValue
        {
            get { return this.number; }
        }

        internal int Value
        {
            get { return this.number; }
        }

        internal int TensDigit
        {
            get { return this.tens; }
        }

        internal int Tens
        {
            get { return this.tens; }
        }

        internal int UnitsDigit
        {
            get { return this.units; }
        }

        internal int Units
        {
            get { return this.units; }
        }

        /// <summary>
        /// True only for the plain front. A combined state such as Front | Mask (12) or Front |
        /// LightMask (20) reads false.
        /// </summary>
        internal bool IsFrontShown
        {
            get { return this.face == CardFace.Front; }
        }

        internal bool IsFront
        {
            get { return this.face == CardFace.Front; }
        }

        /// <summary>
        /// Child 0 of the card. Faces are cached on first use. Unity's null test also reports a
        /// destroyed cached object, so the child is looked up again in that case. The card needs at
        /// least three children for BackFace, FrontFace and MaskFace.
        /// </summary>
        private Transform BackFace
        {
            get
            {
                if (this.backFace == null)
                {
                    this.backFace = this.transform.GetChild(0);
                }

                return this.backFace;
            }
        }

        private Transform FrontFace
        {
            get
            {
                if (this.frontFace == null)
                {
                    this.frontFace = this.transform.GetChild(1);
                }

                return this.frontFace;
            }
        }

        private Transform MaskFace
        {
            get
            {
                if (this.maskFace == null)
                {
                    this.maskFace = this.transform.GetChild(2);
                }

                return this.maskFace;
            }
        }

        /// <summary>
        /// The light mask is optional. With three children or fewer it stays null, and ApplyFace
        /// skips it.
        /// </summary>
        private Transform LightMaskFace
        {
            get
            {
                if (this.lightMaskFace == null && this.transform.childCount > 3)
                {
                    this.lightMaskFace = this.transform.GetChild(3);
                }

                return this.lightMaskFace;
            }
        }

        /// <summary>
        /// The digit images are the front face's first child (tens) and second child (units), each
        /// read for its Image component. A child without one leaves this null, the digit code skips
        /// it, and the lookup is retried on the next access.
        /// </summary>
        private Image TensImage
        {
            get
            {
                if (this.tensImage == null)
                {
                    this.tensImage = this.FrontFace.GetChild(0).GetComponent<Image>();
                }

                return this.tensImage;
            }
        }

        private Image UnitsImage
        {
            get
            {
                if (this.unitsImage == null)
                {
                    this.unitsImage = this.FrontFace.GetChild(1).GetComponent<Image>();
                }

                return this.unitsImage;
            }
        }

        internal void Init()
        {
        }

        internal void ClearDisplay()
        {
        }

        /// <summary>
        /// Compares only the last two decimal digits. 33 gives 3 and 3, so true; 35 gives false;
        /// 133 is also true because the hundreds are ignored. IsPairValue computes the same.
        /// </summary>
        internal static bool IsDoubleValue(int value)
        {
            var unitDigit = value % 10;
            var tenDigit = value / 10 % 10;
            return unitDigit == tenDigit;
        }

        internal static bool IsPairValue(int value)
        {
            var unitDigit = value % 10;
            var tenDigit = value / 10 % 10;
            return unitDigit == tenDigit;
        }

        /// <summary>
        /// Units come first: 47 yields [7, 4]. Only two digits are kept, so 147 also yields [7, 4].
        /// SplitIntoDigits and glj return the same.
        /// </summary>
        internal static int[] ToDigitArray(int value)
        {
            var digits = new int[2];
            digits[0] = value % 10;
            digits[1] = value / 10 % 10;
            return digits;
        }

        internal static int[] SplitIntoDigits(int value)
        {
            var digits = new int[2];
            digits[0] = value % 10;
            digits[1] = value / 10 % 10;
            return digits;
        }

        /// <summary>
        /// Show/Enable and Deactivate/Disable toggle the card's own GameObject, separately from the
        /// face children that ApplyFace sets. IsActive reads activeSelf, so a card under an
        /// inactive parent still reports true.
        /// </summary>
        internal void Show()
        {
            this.gameObject.SetActive(true);
        }

        internal void Enable()
        {
            this.gameObject.SetActive(true);
        }

        internal void Deactivate()
        {
            this.gameObject.SetActive(false);
        }

        internal void Disable()
        {
            this.gameObject.SetActive(false);
        }

        internal bool IsActive()
        {
            return this.gameObject.activeSelf;
        }

        internal bool IsObjectActive()
        {
            return this.gameObject.activeSelf;
        }

        /// <summary>
        /// The face methods come in pairs that pass the same state to ApplyFace. The back appears
        /// only for the exact Back state, not when Back is combined with another flag.
        /// </summary>
        internal void ShowBackFace()
        {
            ApplyFace(CardFace.Back);
        }

        internal void ShowBack()
        {
            ApplyFace(CardFace.Back);
        }

        internal void ShowFront()
        {
            ApplyFace(CardFace.Front);
        }

        internal void RevealFront()
        {
            ApplyFace(CardFace.Front);
        }

        internal void ShowMaskOnly()
        {
            ApplyFace(CardFace.Mask);
        }

        internal void ShowMask()
        {
            ApplyFace(CardFace.Mask);
        }

        internal void ShowFrontMask()
        {
            ApplyFace(CardFace.Front | CardFace.Mask);
        }

        internal void RevealFrontMask()
        {
            ApplyFace(CardFace.Front | CardFace.Mask);
        }

        internal void ShowFrontLightMask()
        {
            ApplyFace(CardFace.Front | CardFace.LightMask);
        }

        internal void RevealFrontLightMask()
        {
            ApplyFace(CardFace.Front | CardFace.LightMask);
        }

        internal void ShowLightMask()
        {
            ApplyFace(CardFace.LightMask);
        }

        internal void ShowLightMaskOnly()
        {
            ApplyFace(CardFace.LightMask);
        }

        /// <summary>
        /// Turns off all face children but leaves the card active and its value, digits and sprites
        /// unchanged.
        /// </summary>
        internal void Conceal()
        {
            ApplyFace(CardFace.Hide);
        }

        internal void Hide2()
        {
            ApplyFace(CardFace.Hide);
        }

        /// <summary>
        /// Splits the value, fetches one sprite per digit from the resource helper, and resizes
        /// each image to its sprite. For 47, tens is 4 and units is 7. For 147 the stored number
        /// stays 147, but the sprites show 4 and 7. A digit with no sprite disables its image
        /// rather than showing an empty one. The GameObject is renamed to the value, e.g. "47".
        /// SetValue performs the same steps.
        /// </summary>
        internal void ShowValue(int value)
        {
            this.units = value % 10;
            this.tens = value / 10 % 10;
            this.number = value;
            if (this.TensImage != null)
            {
                this.TensImage.sprite = UIGame42ResHelper.GetInstance().GetCardSprite(this.tens);
                this.TensImage.enabled = this.TensImage.sprite != null;
                this.TensImage.SetNativeSize();
            }

            if (this.UnitsImage != null)
            {
                this.UnitsImage.sprite = UIGame42ResHelper.GetInstance().GetCardSprite(this.units);
                this.UnitsImage.enabled = this.UnitsImage.sprite != null;
                this.UnitsImage.SetNativeSize();
            }

            this.gameObject.name = value.ToString();
        }

        internal void SetValue(int value)
        {
            this.units = value % 10;
            this.tens = value / 10 % 10;
            this.number = value;
            if (this.TensImage != null)
            {
                this.TensImage.sprite = UIGame42ResHelper.GetInstance().GetCardSprite(this.tens);
                this.TensImage.enabled = this.TensImage.sprite != null;
                this.TensImage.SetNativeSize();
            }

            if (this.UnitsImage != null)
            {
                this.UnitsImage.sprite = UIGame42ResHelper.GetInstance().GetCardSprite(this.units);
                this.UnitsImage.enabled = this.UnitsImage.sprite != null;
                this.UnitsImage.SetNativeSize();
            }

            this.gameObject.name = value.ToString();
        }

        /// <summary>
        /// Exchanges the digit fields and the two sprites. A card set to 47 then shows 7 in the
        /// tens slot, and Tens returns 7 and Units 4, while CardValue and the object's name still
        /// say 47. The sprites swap only when both images exist, but the fields swap regardless.
        /// </summary>
        internal void SwapDisplayedDigits()
        {
            var swap = tens;
            tens = units;
            units = swap;
            if (this.TensImage != null && this.UnitsImage != null)
            {
                var sprite = this.TensImage.sprite;
                this.TensImage.sprite = this.UnitsImage.sprite;
                this.TensImage.enabled = this.TensImage.sprite != null;
                this.UnitsImage.sprite = sprite;
                this.UnitsImage.enabled = this.UnitsImage.sprite != null;
            }
        }

        internal void SwapDigits()
        {
            var swap = tens;
            tens = units;
            units = swap;
            if (this.TensImage != null && this.UnitsImage != null)
            {
                var sprite = this.TensImage.sprite;
                this.TensImage.sprite = this.UnitsImage.sprite;
                this.TensImage.enabled = this.TensImage.sprite != null;
                this.UnitsImage.sprite = sprite;
                this.UnitsImage.enabled = this.UnitsImage.sprite != null;
            }
        }

        /// <summary>
        /// The anchored-position members cast the transform to RectTransform, so they assume the
        /// card lives on a UI RectTransform. anchoredPosition is relative to the anchors, whereas
        /// SetPosition and SetWorldPosition write the world position.
        /// </summary>
        internal void SetAnchoredPosition(Vector2 position)
        {
            (this.transform as RectTransform).anchoredPosition = position;
        }

        internal void SetAnchored(Vector2 position)
        {
            (this.transform as RectTransform).anchoredPosition = position;
        }

        internal void SetPosition(Vector3 position)
        {
            this.transform.position = position;
        }

        internal void SetWorldPosition(Vector3 position)
        {
            this.transform.position = position;
        }

        /// <summary>
        /// Anchored moves use a linear ease, while world moves, rotation and scale use OutQuart.
        /// All default to 0.2 seconds and return the tween, so callers can chain or kill it.
        /// </summary>
        internal Tweener TweenAnchoredPositionDefault(Vector2 position, float duration = 0.2f)
        {
            return (this.transform as RectTransform).DOAnchorPos(position, duration).SetEase(Ease.Linear);
        }

        internal Tweener TweenAnchoredPosition(Vector2 position, float duration = 0.2f)
        {
            return (this.transform as RectTransform).DOAnchorPos(position, duration).SetEase(Ease.Linear);
        }

        internal Tweener TweenPosition(Vector3 position, float duration = 0.2f)
        {
            return this.transform.DOMove(position, duration).SetEase(Ease.OutQuart);
        }

        internal Tweener TweenPositionDefault(Vector3 position, float duration = 0.2f)
        {
            return this.transform.DOMove(position, duration).SetEase(Ease.OutQuart);
        }

        internal Vector2 ReadAnchoredPosition()
        {
            return (this.transform as RectTransform).anchoredPosition;
        }

        internal Vector2 GetAnchoredPosition()
        {
            return (this.transform as RectTransform).anchoredPosition;
        }

        /// <summary>
        /// Returns the world position as a Vector2, so the implicit conversion drops z.
        /// </summary>
        internal Vector2 GetPosition()
        {
            return this.transform.position;
        }

        internal Vector2 GetWorldPosition()
        {
            return this.transform.position;
        }

        internal Vector3 ReadEulerAngles()
        {
            return this.transform.localEulerAngles;
        }

        internal Vector3 GetEulerAngles()
        {
            return this.transform.localEulerAngles;
        }

        internal void SetEulerAnglesVector(Vector3 angles)
        {
            this.transform.localEulerAngles = angles;
        }

        internal void SetEulerAngles(Vector3 angles)
        {
            this.transform.localEulerAngles = angles;
        }

        /// <summary>
        /// RotateMode.Fast turns by the shortest route to the target local Euler angles, never
        /// going beyond 360 degrees.
        /// </summary>
        internal Tweener TweenEulerAngles(Vector3 angles, float duration = 0.2f)
        {
            return this.transform.DOLocalRotate(angles, duration, RotateMode.Fast).SetEase(Ease.OutQuart);
        }

        internal Tweener TweenLocalRotation(Vector3 angles, float duration = 0.2f)
        {
            return this.transform.DOLocalRotate(angles, duration, RotateMode.Fast).SetEase(Ease.OutQuart);
        }

        internal void SetScaleVector(Vector3 scale)
        {
            this.transform.localScale = scale;
        }

        internal void SetScale(Vector3 scale)
        {
            this.transform.localScale = scale;
        }

        internal Vector3 ReadScale()
        {
            return this.transform.localScale;
        }

        internal Vector3 GetScale()
        {
            return this.transform.localScale;
        }

        internal Tweener TweenScale(Vector3 scale, float duration = 0.2f)
        {
            return this.transform.DOScale(scale, duration).SetEase(Ease.OutQuart);
        }

        internal Tweener TweenScaleDefault(Vector3 scale, float duration = 0.2f)
        {
            return this.transform.DOScale(scale, duration).SetEase(Ease.OutQuart);
        }

        /// <summary>
        /// sizeDelta equals the rect's size only when its anchors coincide. For a 120 by 160 card
        /// this gives (60, 80).
        /// </summary>
        internal Vector2 GetHalfSizeDelta()
        {
            return (this.transform as RectTransform).sizeDelta / 2f;
        }

        internal Vector2 GetHalfSize()
        {
            return (this.transform as RectTransform).sizeDelta / 2f;
        }

        #region Callers' names
        // The table's names.
        internal static int[] glj(int value) { return ToDigitArray(value); }
        /// <summary>
        /// glf gives the tens digit and glg the units digit, as stored after any SwapDigits.
        /// </summary>
        internal int glf() { return this.Tens; }
        internal int glg() { return this.Units; }
        internal void glk() { Show(); }
        internal void gll() { Deactivate(); }
        internal void glp() { ShowFront(); }
        /// <summary>
        /// glr and gls put the mask or the light mask over the visible front. glt shows the light
        /// mask alone, with the front hidden.
        /// </summary>
        internal void glr() { ShowFrontMask(); }
        internal void gls() { ShowFrontLightMask(); }
        internal void glt() { ShowLightMask(); }
        internal void glu() { Conceal(); }
        internal void glv(int value) { ShowValue(value); }
        internal void glw() { SwapDigits(); }
        internal void glx(Vector2 position) { SetAnchoredPosition(position); }
        internal void gly(Vector3 position) { SetPosition(position); }
        /// <summary>
        /// These short wrappers require the duration explicitly, so they get no 0.2 second default.
        /// </summary>
        internal Tweener glz(Vector2 position, float duration) { return TweenAnchoredPosition(position, duration); }
        internal Vector2 gmb() { return GetAnchoredPosition(); }
        internal Vector2 gmc() { return GetPosition(); }
        internal void gme(Vector3 angles) { SetEulerAngles(angles); }
        internal Tweener gmf(Vector3 angles, float duration) { return TweenEulerAngles(angles, duration); }
        internal void gmg(Vector3 scale) { SetScale(scale); }
        internal Vector3 gmh() { return GetScale(); }
        internal Tweener gmi(Vector3 scale, float duration) { return TweenScale(scale, duration); }
        internal Vector2 gmj() { return GetHalfSize(); }

        // The hand's names. A tile can be dragged while its touch is enabled; a disabled one is dimmed.
        private bool touchEnabled;
        internal void SetCardActive() { Show(); }
        internal void SetCardInactive() { Deactivate(); }
        internal bool CardActive() { return IsActive(); }
        internal void ShowCard() { ShowFront(); }
        internal void SetCardIndex(int value) { ShowValue(value); }
        internal int GetCardIndex() { return this.CardValue; }
        /// <summary>
        /// GetCardLow returns the tens digit and GetCardHigh the units digit: for 47 they give 4
        /// and 7.
        /// </summary>
        internal int GetCardLow() { return this.Tens; }
        internal int GetCardHigh() { return this.Units; }
        /// <summary>
        /// touchEnabled starts false, so CanDrag stays false until SetItemTouchEnable runs.
        /// Enabling shows the plain front and disabling covers it with the mask, which keeps the
        /// dimming tied to the flag.
        /// </summary>
        internal void SetItemTouchEnable() { this.touchEnabled = true; ShowFront(); }
        internal void SetItemTouchDisEnable() { this.touchEnabled = false; ShowFrontMask(); }
        internal bool CanDrag() { return this.touchEnabled; }
        /// <summary>
        /// Drag preparation only changes the face to front plus light mask; touchEnabled is left as
        /// it is.
        /// </summary>
        internal void OnCardPrepareDrag() { ShowFrontLightMask(); }
        internal void SetLocalPosition(Vector2 position) { SetAnchoredPosition(position); }
        internal Vector2 GetLocalPosition() { return GetAnchoredPosition(); }
        internal void SetLocalEulerAngle(Vector3 angles) { SetEulerAngles(angles); }
        internal void SetLocalScale(Vector3 scale) { SetScale(scale); }
        /// <summary>Half the tile's size: the hand lifts a tile onto the table past twice its y.</summary>
        internal Vector2 GetWorldScale() { return GetHalfSize(); }
        /// <summary>
        /// Returns the tween typed as its Tween base class.
        /// </summary>
        internal Tween SetLerpPosition(Vector2 position, float duration) { return TweenAnchoredPosition(position, duration); }

        // The deck tracker's and the result rows' names.
        internal void SetCardInfo(int value) { ShowValue(value); }
        /// <summary>
        /// The deck tracker marks a card as still available with the plain front, and as
        /// unavailable with the front under the mask.
        /// </summary>
        internal void SetCanDisColor() { ShowFront(); }
        internal void SetCannotDisColor() { ShowFrontMask(); }
        internal void SetCardVal(int value) { ShowValue(value); }
        internal void SetViewActive() { Show(); }
        internal void SetCardFaceUp() { ShowFront(); }
        internal void SetCardViewInactive() { Deactivate(); }
        #endregion

        /// <summary>
        /// Records the state, then sets each present child from its own bit: the front from Front,
        /// the mask from Mask, the light mask from LightMask, and the back only when the state
        /// equals Back exactly. So Front | Mask (12) shows the front and mask and hides the back
        /// and light mask, while Hide (1) matches no child and hides all of them. Any face whose
        /// bit is absent is switched off, so each call fully replaces the previous face.
        /// </summary>
        private void ApplyFace(CardFace state)
        {
            this.face = state;
            if (this.BackFace != null)
            {
                this.BackFace.gameObject.SetActive(state == CardFace.Back);
            }

            if (this.FrontFace != null)
            {
                this.FrontFace.gameObject.SetActive((state & CardFace.Front) == CardFace.Front);
            }

            if (this.MaskFace != null)
            {
                this.MaskFace.gameObject.SetActive((state & CardFace.Mask) == CardFace.Mask);
            }

            if (this.LightMaskFace != null)
            {
                this.LightMaskFace.gameObject.SetActive((state & CardFace.LightMask) == CardFace.LightMask);
            }
        }
    }
}
