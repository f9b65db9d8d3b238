/// <summary>The content list the download step receives, kept by GameManager.</summary>
[System.Serializable]
public class AssetBundleJson
{
}
