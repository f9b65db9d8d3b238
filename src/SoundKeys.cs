/// <summary>Names of the clips the screens play directly (under Resources/Sound).</summary>
public static class SoundKeys
{
    public const string BGM_PATH_NORMAL = "bgm_normal";
    public const string CLICK_BUTTON = "click_button";
    public const string Click = "click";
    public const string Bank = "bank";
    public const string Jump = "jump";
    public const string ui_model_pop_close = "ui_model_pop_close";
}
