/// <summary>
/// Values are fixed numbers, so changing or reusing one changes the meaning of every action already
/// sent or stored under it.
/// </summary>
public enum TexasBetAction
{
    enTPBetState_FOLD = 1,      //弃牌
    enTPBetState_CHECK = 2,     //让牌
    enTPBetState_ALLIN = 3,     //全压
    enTPBetState_CALL = 4,      //跟注
    enTPBetState_BET = 5,       //下注
    enTPBetState_BIGBLIND = 6,  //下大盲
    enTPBetState_SMALLBLIND = 7,//下小盲
    enTPBetState_RAISE = 8,     //加注
    enTPBetState_BIGBLIND_NEWPLAYER = 9,
}
public enum GameStateNormalPlaying
{
    enGameState_normal = 1,     //普通状态
    enGameState_playing = 2,    //游戏中状态
}
public enum HoldemChipReason
{
    /// <summary>
    /// Numbering starts at 3 and lines up with the bet action values for all-in, call, blinds, so
    /// both enums can be read with one code.
    /// </summary>
    enChgGoldReason_ALLIN = 3,  //全压
    enChgGoldReason_CALL = 4,   //跟注
    enChgGoldReason_BETORRAISE = 5,//下注和加注
    enChgGoldReason_BIGBLIND = 6,//大盲
    enChgGoldReason_SMALLBLIND = 7,//小盲
    enChgGoldReason_WIN = 8,//赢得游戏
    enChgGoldReason_JACKPOT = 9,//Jackpot比牌赢
}

public enum CardComboRank
{
    /// <summary>
    /// The rank order is carried by the numbers, so a new hand must be inserted where it ranks and
    /// the later values moved.
    /// </summary>
    zero = 0,		//乌龙
    single = 1,		//单张
    pair,		//对子
    triple,		//三条
    straight,	//顺子
    flush,		//同花
    fullHouse,	//葫芦
    fourKind,	//四条
    SFlush,		//同花顺
}

public enum WinNoticeType
{
    enwinNoticeType_NoSidePotWin = 1,//没有奖池,玩家赢
    enwinNoticeType_NoSidePotSplitWin = 2,//没有奖池,玩家分配赢
    enwinNoticeType_BigChipWin = 3, //只有两个玩家比大小,并且有筹码差,这两个玩家比大小,筹码差部分做特殊处理;
    enwinNoticeType_SidePotWin = 4,//玩家赢结算,并且有奖池
    enwinNoticeType_SldePotSplitWin = 5,//玩家分配结算,并且有奖池;
    enwinNoticeType_HaveSidePotWin = 6,//玩家分配结算,并且有奖池;其他玩家均有结果,只有赢主奖池玩家主奖池没结果
    enwinNoticeType_HaveSidePotSplitMainWin = 7,//玩家均有结果,只有赢主奖池玩家主奖池没结果,主奖池结果是分配的
    enwinNoticeType_SidePotOnlyOne = 8,//里面有两个不同的下注,结果只有一个赢家;
}

//当前的状态
public enum PlayerActionChoice2
{
    enSelectNull = 0,                       //没有状态
    enFold = 1,                              //弃牌
    enCheckAndFold = 2,                      //让牌或者弃牌
    enCheck = 3,                              //让牌
    enCallAny = 4,                           //任意下注
    enCall = 5,                              //跟注
    enAllIn = 6,                             //全压
}
