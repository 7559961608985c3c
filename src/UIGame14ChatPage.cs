using UnityEngine;

public class UIGame14ChatPage : MonoBehaviour
{
    public GameObject mSelectItem;
    public string mSelectEmojName;

    /// <summary>
    /// Keeps the picked emoji's item and name as the page's selection.
    /// </summary>
    public void SelectEmoj(GameObject item, string emojName)
    {
        mSelectItem = item;
        mSelectEmojName = emojName;
    }
}
