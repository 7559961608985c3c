/*
 * Each test builds a script through Program's builders, then calls its setters or taps its button
 * and reads its fields back by reflection. The loc tests rely on Resources/Loc.txt holding entries
 * 1 and 2 and lacking 99. LocManager keeps one instance and one table in a static field, so every
 * test in the run shares them.
 */
using System;
using System.IO;
using FenbeNex;
using Game6;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine runs the scripts on one thread, and one test reads the console.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LocTextTests
{
    [Fact]
    public void LabelShowsEntryWithCommaAndLineBreak()
    {
        var label = Program.BuildLocText(0, true);
        label.SetLocID(1);
        // Entry 1 is expected to come back whole, keeping both its comma and its line break.
        Assert.Equal("Welcome, player!\nGood luck.", label.GetComponent<Text>().text);

        // Here locID is changed directly, and the off-on toggle makes OnEnable load entry 2.
        label.locID = 2;
        label.gameObject.SetActive(false);
        label.gameObject.SetActive(true);
        Assert.Equal("Start", label.GetComponent<Text>().text);
    }

    [Fact]
    public void MissingEntryEmptiesLabel()
    {
        var label = Program.BuildLocText(0, true);
        label.SetLocID(2);
        // The label first shows entry 2, then id 99, which is absent. The label is expected to end
        // with an empty string, not the old "Start" and not null.
        label.SetLocID(99);
        Assert.Equal(string.Empty, label.GetComponent<Text>().text);
    }

    [Fact]
    public void LabelWithoutTextLogsLocError()
    {
        // Debug.Log writes to Console, so the console is redirected to read the log. It is
        // restored in finally so that a failure can't leave it redirected.
        var log = new StringWriter();
        var console = Console.Out;
        Console.SetOut(log);
        try
        {
            Program.BuildLocText(2, false);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("loc error---------LocText", log.ToString());
    }
}

public class HistoryItemTests
{
    [Fact]
    public void RowShowsCardsAndTexts()
    {
        var row = Program.BuildHistoryItem();
        // Three cards fill three of the five slots: 3, 0 and 51 give card3, card0 and card51.
        row.SetHistoryItem(new UIGame6HistoryPage.HistoryItem { Card = new[] { 3, 0, 51 } });

        var images = Program.Get<Image[]>(row, "mCardImage");
        Assert.Equal(new[] { "card3", "card0", "card51" }, Array.ConvertAll(images[..3], image => image.sprite.name));
        Assert.False(images[3].gameObject.activeSelf || images[4].gameObject.activeSelf);
        Assert.Equal("Type: Four of a Kind", Program.Get<Text>(row, "mTypeText").text);
        // HistoryItem carries only Card, so these bet and score figures don't come from the item.
        // They are grouped by thousands with commas.
        Assert.Equal("Bet: 20,181,123", Program.Get<Text>(row, "mBetText").text);
        Assert.Equal("Score: 2,200", Program.Get<Text>(row, "mScoreText").text);
        var player = Program.Get<Text>(row, "mPlayerText");
        // Text here measures 10 units a character, so the width check ties the row's size to the
        // player text's length.
        Assert.Equal(player.preferredWidth, player.GetComponent<RectTransform>().sizeDelta.x);
    }

    [Fact]
    public void ItemWithoutCardLeavesRowAsItWas()
    {
        var row = Program.BuildHistoryItem();
        row.SetHistoryItem(new UIGame6HistoryPage.HistoryItem { Card = new[] { 5 } });
        // This item has a null Card. The row is expected to keep card5 from the first call, its
        // hidden second slot and its texts.
        row.SetHistoryItem(new UIGame6HistoryPage.HistoryItem());

        var images = Program.Get<Image[]>(row, "mCardImage");
        Assert.Equal("card5", images[0].sprite.name);
        Assert.False(images[1].gameObject.activeSelf);
        Assert.Equal("Bet: 20,181,123", Program.Get<Text>(row, "mBetText").text);
    }
}

public class MoveItemTests
{
    [Fact]
    public void MoveShowsAvatarAndCards()
    {
        var move = Program.BuildMoveItem();
        // In "2/Pair", the first field picks avatar 2, loaded as Header/2, and the rest is the
        // cards. The 4 becomes the row's name.
        move.SetMoveInfo("2/Pair", 4);

        Assert.Equal("4", move.name);
        Assert.Equal("Header/2", Program.Get<Image>(move, "head").sprite.name);
        Assert.Equal("Pair", Program.Get<Text>(move, "playMove").text);
        Assert.False(Program.Get<Text>(move, "gameStart").gameObject.activeSelf);
    }

    [Fact]
    public void StarRecordsShowLabelOrSeatFromSecondField()
    {
        var move = Program.BuildMoveItem();
        // A star record with an empty seat shows its label and hides infoParent.
        move.SetGameStartInfo("*/Round 1", 0);
        Assert.Equal("Round 1", Program.Get<Text>(move, "gameStart").text);
        Assert.False(Program.Get<GameObject>(move, "infoParent").activeSelf);

        // With "*1/3/Straight", the avatar comes from the second field, 3, and the label is hidden
        // again.
        move.SetGameStartInfo("*1/3/Straight", 1);
        Assert.Equal("Header/3", Program.Get<Image>(move, "head").sprite.name);
        Assert.Equal("Straight", Program.Get<Text>(move, "playMove").text);
        Assert.False(Program.Get<Text>(move, "gameStart").gameObject.activeSelf);
    }
}

public class EmotionItemTests
{
    private static void Tap(UIGame14ChatEmotionItem item)
    {
        // Invoke calls every registered listener, as one tap would.
        Program.Get<Button>(item, "mItemButton").onClick.Invoke();
    }

    private static ChatEmojItem Emoji(string name)
    {
        return new ChatEmojItem { mEmojName = name };
    }

    [Fact]
    public void TapTellsPageTheEmoji()
    {
        var page = new GameObject("ChatPage").AddComponent<UIGame14ChatPage>();
        var item = Program.BuildEmotionItem(page);
        item.SetIcon(Emoji("cry"), Program.EmojiSprites());
        Tap(item);

        Assert.Equal("cry", Program.Get<Image>(item, "mIconImage").sprite.name);
        Assert.Equal("cry", page.mSelectEmojName);
        Assert.Same(item.gameObject, page.mSelectItem);
    }

    [Fact]
    public void NameWithoutSpriteKeepsIconButTapReportsIt()
    {
        var page = new GameObject("ChatPage").AddComponent<UIGame14ChatPage>();
        var item = Program.BuildEmotionItem(page);
        item.SetIcon(Emoji("smile"), Program.EmojiSprites());
        // "wink" matches no sprite. The icon is expected to keep smile, while the tap still
        // reports wink.
        item.SetIcon(Emoji("wink"), Program.EmojiSprites());
        Tap(item);

        Assert.Equal("smile", Program.Get<Image>(item, "mIconImage").sprite.name);
        Assert.Equal("wink", page.mSelectEmojName);
    }

    [Fact]
    public void InactiveItemIgnoresTapUntilShownAgain()
    {
        var page = new GameObject("ChatPage").AddComponent<UIGame14ChatPage>();
        var item = Program.BuildEmotionItem(page);
        item.SetIcon(Emoji("cry"), Program.EmojiSprites());
        item.gameObject.SetActive(false);
        // Invoke calls whatever listeners are registered, so this expects the disabled item to
        // have none reaching the page, and enabling it to register one again.
        Tap(item);
        Assert.Null(page.mSelectEmojName);

        item.gameObject.SetActive(true);
        Tap(item);
        Assert.Equal("cry", page.mSelectEmojName);
    }
}
