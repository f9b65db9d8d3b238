using DominoProto;

namespace PointGame
{
    /// <summary>
    /// The 3D table's bet or raise page: Game 5's page under the name PointGame calls.
    /// </summary>
    public class UIPointConfirmPage : Game5.UIGame5ConfirmPage
    {
        public void psp(string name, SC_SUBS_NOTICE_BET noticeBet)
        {
            refreshStepNums(name, noticeBet);
        }
    }
}
