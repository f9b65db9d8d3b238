/// <summary>
/// Game42's sound names by CardGameEvent, from the Sound_CardGame table LocManager loads. A missing
/// row gives "".
/// </summary>
public class Game42LocManager : LMMonoSingleton<Game42LocManager>
{
    public string hec(CardGameEvent e) { return LMMonoSingleton<LocManager>.GetInstance().Cell(e); }
    public string getSound(CardGameEvent e) { return hec(e); }
}
