/*
 * Drives the program through a harness and a host that steps frames or advances time. The tests
 * check the start sequence, the game list chosen from the package id, notice boxes and tips,
 * notice text lookup, and coroutines that span frames. Each test starts the harness first, so
 * singletons and scene objects exist before any lookup.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartRunsInitAndGoesFromDownloadToLogin()
    {
        Harness.Start("com.lobby.id.hd");
        Assert.NotNull(Harness.Find("MonoSingletonRoot/LocManager"));
        Assert.NotNull(Harness.Find("MonoSingletonRoot/LoginManager"));
        Assert.NotNull(Harness.Find("MonoSingletonRoot/LobbyManager"));
        Assert.Equal(PrimaryBundleTable.bgx[1], LMMonoSingleton<GameManager>.GetInstance().GetActiveGameList());
        // A single frame is enough to move from the download state to the login state.
        Host.Frame();
        Assert.Equal("CStateLogin", AppInstance.CurrentState());
    }

    [Theory]
    [InlineData("com.lobby.id", 1, true)]
    [InlineData("com.lobby.lite.hd", 0, false)]
    [InlineData("com.unknown", 0, false)]
    public void GameListIsChosenByPackageId(string id, int row, bool primary)
    {
        Harness.Start(id);
        // The data rows give the table and row each id selects; an unknown id ends up on row 0 of
        // the secondary table.
        string[][] table = primary ? PrimaryBundleTable.bgx : SecondaryBundleTable.bgx;
        GameManager gm = LMMonoSingleton<GameManager>.GetInstance();
        Assert.Same(table[row], gm.GetActiveGameList());
        Assert.True(gm.HasGame(table[row][0]));
        Assert.False(gm.HasGame("9999"));
        // A game in the active list still counts as not installed right after start.
        Assert.False(gm.IsInstalledGame(table[row][0]));
    }

    [Fact]
    public void NoticeBoxShowsTitleAndBodyAndClosesOnOk()
    {
        Harness.Start();
        GameManager.ShowMessageAlt("1", GameManager.LocalizationKey.enType_Box, "Code 5: ");
        Assert.Equal("UIMessageBoxPage", UIManager.bas());
        Assert.Equal("KEY_NOTICE_TITLE", Harness.Text("Canvas/UIMessageBoxPage/Title"));
        // The prefix is placed before the text looked up for code 1.
        Assert.Equal("Code 5: KEY_YES", Harness.Text("Canvas/UIMessageBoxPage/Message"));
        Assert.False(Harness.Find("Canvas/UIMessageBoxPage/Cancel").activeSelf);
        Harness.Click("Canvas/UIMessageBoxPage/OK");
        Assert.Null(Harness.Find("Canvas/UIMessageBoxPage"));

        // Code 0 leaves the message empty. An empty code also gives an empty message, checked
        // after a frame.
        GameManager.ShowMessageAlt("0", GameManager.LocalizationKey.enType_Box);
        Assert.Equal("", Harness.Text("Canvas/UIMessageBoxPage/Message"));
        GameManager.ShowMessageAlt("", GameManager.LocalizationKey.enType_Box);
        Host.Frame();
        Assert.Equal("", Harness.Text("Canvas/UIMessageBoxPage/Message"));
    }

    [Fact]
    public void NoticeTipShowsForOneSecond()
    {
        Harness.Start();
        GameManager.ShowMessageAlt("Room is full", GameManager.LocalizationKey.enType_Tip);
        Assert.Equal("Room is full", Harness.Text("Canvas/UITipsPage/Text"));
        // At 0.9 s the tip is still shown and at 1.1 s it is gone, so it closes near the
        // one-second mark.
        Host.Advance(0.9f);
        Assert.NotNull(Harness.Find("Canvas/UITipsPage"));
        Host.Advance(0.2f);
        Assert.Null(Harness.Find("Canvas/UITipsPage"));
    }

    [Fact]
    public void LocalizeTextFollowsTheNoticeRules()
    {
        Harness.Start();
        Assert.Equal("", GameManager.LocalizeText(null));
        Assert.Equal("", GameManager.LocalizeText("0"));
        Assert.Equal("KEY_NOTICE_TITLE", GameManager.LocalizeText("66"));
        Assert.Equal("", GameManager.LocalizeText("4"));
        Assert.Equal("as is", GameManager.LocalizeText("as is"));
    }

    [Fact]
    public void CoroutinerRunsAcrossFramesUntilCleared()
    {
        Harness.Start();
        int steps = 0;
        IEnumerator Count()
        {
            while (true)
            {
                steps++;
                yield return null;
            }
        }
        v.Coroutiner.start(Count());
        Host.Frame();
        Host.Frame();
        // There are three steps: one when the routine starts, then one for each of the two frames.
        Assert.Equal(3, steps);
        v.Coroutiner.clear();
        Host.Frame();
        // The count is taken one frame after clearing, so the two later frames must add no step.
        int atDestroy = steps;
        Host.Frame();
        Host.Frame();
        Assert.Equal(atDestroy, steps);
    }
}
