/// <summary>
/// Enumerations that select a date unit and a calendar language.
/// </summary>
public enum DateUnit
{
    Day = 0,
    Month = 1,
    Year = 2,
}

public enum CalendarLanguage
{
    Standard = 0,
    Chinese = 1,
}
