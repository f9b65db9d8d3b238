/// <summary>
/// A player's action at a poker table, sent as the bet type: the same numbers as TexasBetState
/// (TGF is fold).
/// </summary>
public enum Oper
{
    TGF = 1,
    CHECK = 2,
    ALLIN = 3,
    CALL = 4,
}
