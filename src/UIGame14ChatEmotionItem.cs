/*
 * Shows one chat emoji cell. It looks up the sprite whose name matches an emoji entry, and when
 * the cell is clicked it reports its GameObject and that name to the owning chat page. The click
 * handler is attached in OnEnable and removed in OnDisable.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using FenbeNex;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIGame14ChatEmotionItem : MonoBehaviour
{
    [SerializeField]
    private Image mIconImage;
    [SerializeField]
    private Button mItemButton;
    /// <summary>
    /// The owning page must assign this; while it is null, clicks do nothing.
    /// </summary>
    public UIGame14ChatPage mFather;

    List<Sprite> mEmotionLists = new List<Sprite>();
    string mSpriteName;


    private void ButtonFunction()
    {
        if (mFather != null)
        {
            mFather.SelectEmoj(gameObject, mSpriteName);
        }
    }

    private void OnDestroy()
    {
        mIconImage = null;
        mItemButton = null;
    }

    private void AddButtonListen()
    {
        mItemButton.onClick.AddListener(ButtonFunction);
    }

    private void OnDisable()
    {
        mItemButton.onClick.RemoveListener(ButtonFunction);
    }

    /// <summary>
    /// Uses a linear search where the first exact name match wins. If nothing matches, the name is
    /// still stored, so clicks report it while the image keeps its previous sprite.
    /// </summary>
    public void SetIcon(ChatEmojItem data, Sprite[] allSprite)
    {
        var spriteName = data.mEmojName;
        Sprite sprite = null;
        for(var i=0;i<allSprite.Length;i++)
        {
            if(allSprite[i].name==spriteName)
            {
                sprite = allSprite[i];
                break;
            }
        }
        mSpriteName = spriteName;
        if(sprite!=null)
            mIconImage.sprite = sprite; 
    }

    void Start()
    {

    }

    void AddListen()
    {
       
    }

    void OnEnable()
    {
        // Paired with RemoveListener in OnDisable, so repeated enable and disable cycles never
        // stack duplicate handlers.
        mItemButton.onClick.AddListener(ButtonFunction);
    }

    public void SetEmotData(ChatEmojItem data, Sprite[] allSprite)
    {
        var spriteName = data.mEmojName;
        Sprite sprite = null;
        for (var i = 0; i < allSprite.Length; i++)
        {
            if (allSprite[i].name == spriteName)
            {
                sprite = allSprite[i];
                break;
            }
        }
        mSpriteName = spriteName;
        if (sprite != null)
            mIconImage.sprite = sprite;
    }
}
