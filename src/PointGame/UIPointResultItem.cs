namespace PointGame
{
    /// <summary>
    /// One hand kind of the 3D table's pot result panel: Game 5's item under the name PointGame
    /// calls.
    /// </summary>
    public class UIPointResultItem : Game5.UIGame5ResultItem
    {
        public void InitItem(int[] showKeyCard, int winNoticeType)
        {
            SetState(showKeyCard, winNoticeType);
        }
    }
}
