using UnityEngine;

public static class AssetMag
{
    /// <summary>
    /// The avatar sprite of that number.
    /// </summary>
    public static Sprite GetHeader(int index)
    {
        return Resources.Load<Sprite>("Header/" + index);
    }
}
