/*
 * Shows one entry of a game log by splitting a slash-separated string. A leading "*" shows only a
 * text label, and anything else shows the panel with an avatar and move text. Both setters run the
 * same steps: they rename the GameObject to the index and store the index and raw string before
 * parsing.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBig2GameMoveItem : MonoBehaviour
{
    [SerializeField]
    private Text gameStart; //START

    [SerializeField]
    private Text playMove; //出牌
    [SerializeField]
    private Image head;                //头像图片
    [SerializeField]
    private GameObject infoParent;  //隐藏显示bg对象

    [HideInInspector]
    public string mFixPlayInfo; //string: 座位id/出牌目标类型（单 对 顺子 等）
    [HideInInspector]
    public int mCurNum;

    public void SetGameStartInfo(string info, int index)
    {
        transform.name = index.ToString();
        mCurNum = index;
        mFixPlayInfo = info;
        string[] strGameStarts = info.Split('/');
        if (strGameStarts[0] == "*")
        {
            infoParent.SetActive(false);
            gameStart.gameObject.SetActive(true);
            gameStart.text = strGameStarts[1];
        }
        else
        {
            infoParent.SetActive(true);
            gameStart.gameObject.SetActive(false);
            // "*1" is not equal to "*", so it falls through to this branch.
            if (strGameStarts[0] == "*1")
            {
                head.sprite = AssetMag.GetHeader(int.Parse(strGameStarts[1]));
                playMove.text = strGameStarts[2];
            }
            else
            {
                // int.Parse throws when the field is not an integer, and a missing field throws an
                // index error.
                head.sprite = AssetMag.GetHeader(int.Parse(strGameStarts[0]));
                playMove.text = strGameStarts[1];
            }
        }
    }

    /// <summary>
    /// Parses and displays exactly as SetGameStartInfo does.
    /// </summary>
    public void SetMoveInfo(string info, int index)
    {
        transform.name = index.ToString();
        mCurNum = index;
        mFixPlayInfo = info;
        string[] strPlayers = info.Split('/');

        if (strPlayers[0] == "*")
        {
            infoParent.SetActive(false);
            gameStart.gameObject.SetActive(true);
            gameStart.text = strPlayers[1];
        }
        else
        {
            infoParent.SetActive(true);
            gameStart.gameObject.SetActive(false);
            if (strPlayers[0] == "*1")
            {
                head.sprite = AssetMag.GetHeader(int.Parse(strPlayers[1]));
                playMove.text = strPlayers[2];
            }
            else
            {
                head.sprite = AssetMag.GetHeader(int.Parse(strPlayers[0]));
                playMove.text = strPlayers[1];
            }
        }
    }
}
