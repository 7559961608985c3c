/// <summary>
/// The text keys of the loc table.
/// </summary>
public static class c
{
    public const string KEY_GAME6_HISTORYPAGE_TIPE = "KEY_GAME6_HISTORYPAGE_TIPE";
    public const string KEY_GAME6_HISTORY_4Kf = "KEY_GAME6_HISTORY_4Kf";
    public const string KEY_GAME6_HISTORYPAGE_BET = "KEY_GAME6_HISTORYPAGE_BET";
    public const string KEY_GAME6_HISTORYPAGE_SCORE = "KEY_GAME6_HISTORYPAGE_SCORE";
    public const string KEY_GAME6_HISTORYPAGE_DATE = "KEY_GAME6_HISTORYPAGE_DATE";
}
