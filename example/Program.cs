// The example program: plays the engine's part for the project's UI scripts. It builds each script's object as its
// prefab would, wires the serialized fields as Unity's loading sets them, activates it, passes on the calls
// and taps, and prints what the objects then show.
using System;
using System.Linq;
using System.Reflection;
using FenbeNex;
using Game19;
using Game6;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each UI script the way loading a prefab would, then runs one mode chosen from the command
/// line. Helper methods fill the script's fields by reflection before activation, so that OnEnable
/// sees wired fields.
/// </summary>
public static class Program
{
    /// <summary>
    /// These are the five Text fields of the history row, and the same names are used both to wire
    /// and to print them. If one no longer names a field of the row's own type, FieldOf returns
    /// null and Wire or Get throws NullReferenceException.
    /// </summary>
    private static readonly string[] HistoryTexts = { "mPlayerText", "mTypeText", "mBetText", "mScoreText", "mDateText" };

    public static int Main(string[] args)
    {
        // The first argument picks a mode only when a second argument follows, because every case
        // reads args[1]. With fewer arguments the switch falls through to the usage line and exit
        // code 2.
        switch (args.Length > 1 ? args[0] : string.Empty)
        {
            case "loc":
                var label = BuildLocText(0, true);
                label.SetLocID(int.Parse(args[1]));
                Console.WriteLine(label.GetComponent<Text>().text);
                // This clears the text and toggles the object off and on, so that OnEnable runs
                // again. The second print then shows what the label sets on its own when enabled.
                label.GetComponent<Text>().text = null;
                label.gameObject.SetActive(false);
                label.gameObject.SetActive(true);
                Console.WriteLine("cleared, then reactivated: " + label.GetComponent<Text>().text);
                return 0;
            case "history":
                var row = BuildHistoryItem();
                // Each argument after "history" goes through int.Parse, so a non-number throws
                // FormatException. The wired sprite table covers indices 0 to 51.
                row.SetHistoryItem(new UIGame6HistoryPage.HistoryItem { Card = args.Skip(1).Select(int.Parse).ToArray() });
                var images = Get<Image[]>(row, "mCardImage");
                for (int i = 0; i < images.Length; i++)
                    Console.WriteLine("card " + i + ": " + (images[i].gameObject.activeSelf ? images[i].sprite.name : "hidden"));
                foreach (var field in HistoryTexts)
                    Console.WriteLine(field + ": " + Get<Text>(row, field).text);
                // The player Text's RectTransform exists because every GameObject here is created
                // with one.
                Console.WriteLine("player width: " + Get<Text>(row, "mPlayerText").GetComponent<RectTransform>().sizeDelta.x);
                return 0;
            case "move":
            case "start":
                // "move" and "start" build the same row, and only the setter differs. The 7 is the
                // second argument, which the tests expect to become the row's name.
                var move = BuildMoveItem();
                if (args[0] == "move")
                    move.SetMoveInfo(args[1], 7);
                else
                    move.SetGameStartInfo(args[1], 7);
                Console.WriteLine("row: " + move.name);
                // Only one of the two views is printed: the start label if it is visible,
                // otherwise the avatar and the cards.
                if (Get<Text>(move, "gameStart").gameObject.activeSelf)
                    Console.WriteLine("label: " + Get<Text>(move, "gameStart").text);
                else
                    Console.WriteLine("avatar: " + Get<Image>(move, "head").sprite.name + ", cards: " + Get<Text>(move, "playMove").text);
                return 0;
            case "emoji":
                // The page is an active component, so the item has a live target to report its
                // selection to.
                var page = new GameObject("ChatPage").AddComponent<UIGame14ChatPage>();
                var item = BuildEmotionItem(page);
                item.SetIcon(new ChatEmojItem { mEmojName = args[1] }, EmojiSprites());
                // Invoke runs every listener added to the button, which stands for one tap.
                Get<Button>(item, "mItemButton").onClick.Invoke();
                var icon = Get<Image>(item, "mIconImage").sprite;
                Console.WriteLine("icon: " + (icon == null ? "none" : icon.name));
                Console.WriteLine("page selected: " + page.mSelectEmojName);
                return 0;
        }
        Console.Error.WriteLine("usage: loc ID | history CARD... | move RECORD | start RECORD | emoji NAME");
        return 2;
    }

    // locID is the label's serialized value in its prefab.
    public static UGUIGame19LocText BuildLocText(int locID, bool withText)
    {
        // The object stays inactive while locID is set, so the first OnEnable already sees the
        // value.
        var gameObject = Inactive("LocText");
        // Passing false leaves the label without a Text, which is the case the tests expect to log
        // a loc error.
        if (withText)
            gameObject.AddComponent<Text>();
        var label = gameObject.AddComponent<UGUIGame19LocText>();
        label.locID = locID;
        gameObject.SetActive(true);
        return label;
    }

    public static UIGame6HistoryPageItem BuildHistoryItem()
    {
        var row = Inactive("HistoryPageItem").AddComponent<UIGame6HistoryPageItem>();
        // There are 52 sprites named card0 to card51, so card index n shows as sprite "card" + n.
        // For example, 3 gives card3.
        Wire(row, "mCardSprite", Enumerable.Range(0, 52).Select(i => new Sprite { name = "card" + i }).ToArray());
        // This makes five image slots on their own active GameObjects. A card list shorter than
        // five leaves slots over.
        Wire(row, "mCardImage", Enumerable.Range(0, 5).Select(i => new GameObject("Card" + i).AddComponent<Image>()).ToArray());
        foreach (var field in HistoryTexts)
            Wire(row, field, new GameObject(field).AddComponent<Text>());
        row.gameObject.SetActive(true);
        return row;
    }

    public static UIBig2GameMoveItem BuildMoveItem()
    {
        var move = Inactive("MoveItem").AddComponent<UIBig2GameMoveItem>();
        Wire(move, "gameStart", new GameObject("GameStart").AddComponent<Text>());
        Wire(move, "playMove", new GameObject("PlayMove").AddComponent<Text>());
        Wire(move, "head", new GameObject("Head").AddComponent<Image>());
        // infoParent is wired as a bare GameObject, not a component.
        Wire(move, "infoParent", new GameObject("InfoParent"));
        move.gameObject.SetActive(true);
        return move;
    }

    public static UIGame14ChatEmotionItem BuildEmotionItem(UIGame14ChatPage page)
    {
        var item = Inactive("EmotionItem").AddComponent<UIGame14ChatEmotionItem>();
        Wire(item, "mIconImage", new GameObject("Icon").AddComponent<Image>());
        // The Button sits on the item's own GameObject, so activating the item also activates the
        // button.
        Wire(item, "mItemButton", item.gameObject.AddComponent<Button>());
        // mFather is public and set directly, but only before activation.
        item.mFather = page;
        item.gameObject.SetActive(true);
        return item;
    }

    public static Sprite[] EmojiSprites()
    {
        // This returns a fresh array of three sprites, smile, cry and angry, on each call.
        return new[] { "smile", "cry", "angry" }.Select(name => new Sprite { name = name }).ToArray();
    }

    public static T Get<T>(object target, string field)
    {
        // A field of another type throws InvalidCastException, and a missing field throws
        // NullReferenceException.
        return (T)FieldOf(target, field).GetValue(target);
    }

    // A prefab's objects are loaded inactive, so that their fields are set before OnEnable.
    private static GameObject Inactive(string name)
    {
        var gameObject = new GameObject(name);
        // A new GameObject starts active, so it is switched off before any script is added.
        gameObject.SetActive(false);
        return gameObject;
    }

    private static void Wire(object target, string field, object value)
    {
        FieldOf(target, field).SetValue(target, value);
    }

    private static FieldInfo FieldOf(object target, string field)
    {
        // GetField finds public or private instance fields on the runtime type, but private fields
        // of a base class are not found, and the result is then null.
        return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    }
}
