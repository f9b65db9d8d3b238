namespace Game13
{
    /// <summary>
    /// The press of one table zone, as Game 7's: pointer down reports the zone to onTableChipsPress,
    /// pointer up or exit to onTableChipsExit. Init gives its zone and SetHProc its layout.
    /// </summary>
    public class UIGame13TableChipsPress : Game7.UIGame7TableChipsPress
    {
        public void Init(int index) { SetIndex(index); }
        public void SetHProc(bool isVertical) { SetIsVertical(isVertical); }
    }
}
