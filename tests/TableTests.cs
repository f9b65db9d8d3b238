/*
 * Checks the table-backed lookups. These cover text by key in the current language, sound names
 * and playback through the sound manager's audio sources, and background music with a looping
 * effect. They also cover slot symbol codes, reel probability rows, and random fake reel strips
 * with weighted symbol picks.
 */
using System.Collections.Generic;
using System.Linq;
using FenbeNex;
using UnityEngine;
using Xunit;

public class TableTests
{
    [Fact]
    public void TextLookupsAnswerInTheCurrentLanguage()
    {
        Harness.Start();
        LocManager loc = LMMonoSingleton<LocManager>.GetInstance();
        // In the default language a lookup returns the key name itself; after a language switch,
        // each answer gains that language's suffix.
        Assert.Equal("KEY_NOTICE_TITLE", loc.GetString(TextKey.KEY_NOTICE_TITLE));
        Assert.Equal("KEY_GAME5_WIN_TYPE_SIX_GOD", loc.bug(Game5TextKeys.KEY_GAME5_WIN_TYPE_SIX_GOD));
        loc.mLanguage = LanguageCode.enLanguage_TH;
        Assert.Equal("KEY_NOTICE_TITLE TH", loc.buf(TextKey.KEY_NOTICE_TITLE));
        // The returned text keeps its format placeholder, which is filled here with 500.
        Assert.Equal("KEY_GAME5_BUY_JACKPOT_TIPS_1 TH 500", string.Format(loc.GetString(Game5TextKeys.KEY_GAME5_BUY_JACKPOT_TIPS_1), 500));
        loc.mLanguage = LanguageCode.enLanguage_IN;
        Assert.Equal("KEY_GAMETYPE_Big IN", loc.GetByKey(LotteryKeys.KEY_GAMETYPE_Big));
        // These keys have no text in this language and answer with an empty string.
        Assert.Equal("", loc.GetText(TextKey.KEY_SETTING_LANGUAGE));
        Assert.Equal("", loc.GetLabelContent(PokerTextKey.KEY_GAME5POKER_GAMENAME));
    }

    [Fact]
    public void SoundLookupGivesTheRowsNameAndSoundManagerPlaysIt()
    {
        Harness.Start();
        GameObject go = Harness.Find("MonoSingletonRoot/SoundManager");
        Assert.NotNull(go);
        LocManager loc = LMMonoSingleton<LocManager>.GetInstance();
        SoundManager sound = LMMonoSingleton<SoundManager>.GetInstance();
        Assert.Equal("domino_shuffle_card", loc.buy(DominoEvent.DOMINO_SHUFFLE_CARD));
        sound.cbo(loc.buy(DominoEvent.DOMINO_SHUFFLE_CARD));
        sound.cbm(FiveDragonEvent.FIVEDRAGON_CLICK);
        sound.PlaySound(LMMonoSingleton<Game42LocManager>.GetInstance().hec(CardGameEvent.POKER_PLAY));
        sound.PlaySound(loc.GetAudioName(NostrumGemsEvent.NostrumGems_BG));
        // Played names are gathered across every audio source on the manager's object. The
        // expected list holds three names for four play calls.
        Assert.Equal(new[] { "domino_shuffle_card", "fivedragon_click", "poker_play" }, go.GetComponents<AudioSource>().SelectMany(a => a.Played));
    }

    [Fact]
    public void MusicKeepsItsClipAndTheLoopEffectPausesAndStopsByName()
    {
        Harness.Start();
        SoundManager sound = LMMonoSingleton<SoundManager>.GetInstance();
        AudioSource[] sources = sound.GetComponents<AudioSource>();
        sound.PlayLobbyBGM(SoundKeys.BGM_PATH_NORMAL, false);
        sound.PlayLobbyBGM(SoundKeys.BGM_PATH_NORMAL, false);
        sound.StopBackgroundMusic();
        Assert.False(sound.IsPlayBackgroundMusic());
        sound.RestartBackgroundMusic();
        Assert.True(sound.IsPlayBackgroundMusic());
        // Playing the same music twice records two plays on the first source.
        Assert.Equal(new[] { "bgm_normal", "bgm_normal" }, sources[0].Played);

        sound.PlayLoopSoundEffect("chips_fly");
        sound.PauseBGEffectAudioIfNeed();
        Assert.False(sound.GetBGEffectAudioPauseIfNeed());
        // The third source carries the looping effect, and pausing stops it.
        Assert.False(sources[2].isPlaying);
        sound.UnPauseBGEffectAudioIfNeed();
        Assert.True(sound.GetBGEffectAudioPauseIfNeed());
        sound.Stop("click");
        // Stopping by a name other than the looping clip's leaves it playing; only its own name
        // stops it.
        Assert.True(sources[2].isPlaying);
        sound.Stop("chips_fly");
        Assert.False(sources[2].isPlaying);
    }

    [Fact]
    public void SymbolCodesAndReelRowsComeByKey()
    {
        Harness.Start();
        LocManager loc = LMMonoSingleton<LocManager>.GetInstance();
        Assert.Equal("W", loc.GetConvertString(SlotSymbolSet.KEY_Wild)[0]);
        // A symbol with no row gives an empty first entry instead of failing.
        Assert.Equal("", loc.GetConvertString((SlotSymbolSet)99)[0]);
        NostrumGems_ReelProbabilityItem row = loc.FindNostrumGems_ReelProbability(2);
        Assert.Equal(2, row.mReelID);
        Assert.Equal(1, row.mFakeSymbol0);
        Assert.Equal(0.3f, row.mProbability1);
        // Rows are found by reel id, and an id with no row gives null.
        Assert.Null(loc.FindNostrumGems_ReelProbability(9));
    }

    [Fact]
    public void FakeStripsHaveNoEqualNeighboursAndPicksFollowTheRow()
    {
        Harness.Start();
        // Reseeds before drawing, then expects 40 symbols, each from 0 to 5 and never equal to the
        // one before it.
        ReelSymbolGenerator.ReseedRandom();
        List<int> strip = ReelSymbolGenerator.GenerateFakeSymbols(40);
        Assert.Equal(40, strip.Count);
        for (int i = 0; i < strip.Count; i++)
        {
            Assert.InRange(strip[i], 0, 5);
            Assert.True(i == 0 || strip[i] != strip[i - 1]);
        }
        // Reel 1 draws fake symbols 0, 1, 2 at 0.5, 0.3, 0.2, placed after the six fillers.
        int[] counts = new int[9];
        for (int i = 0; i < 2000; i++)
        {
            // With 2000 draws at 0.5, 0.3 and 0.2, the counts land near 1000, 600 and 400, so the
            // strict ordering holds with a wide margin.
            counts[ReelSymbolGenerator.PickSymbolFromProbability(1)]++;
        }
        Assert.True(counts[6] > counts[7] && counts[7] > counts[8] && counts[8] > 0);
        // The sum shows that every pick falls on one of the three fake symbols.
        Assert.Equal(2000, counts[6] + counts[7] + counts[8]);
    }
}
