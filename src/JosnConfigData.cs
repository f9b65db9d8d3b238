/// <summary>The config the download step receives, kept by GameManager.</summary>
[System.Serializable]
public class JosnConfigData
{
}
