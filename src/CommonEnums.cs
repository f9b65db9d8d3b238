/// <summary>
/// Defines shared value sets for resource kinds, module and game identifiers, connection status,
/// screen orientation, message-box styles, dialog results with their callback type, player modes
/// and panel selectors. Every constant has an explicit value, so reordering members leaves their
/// numbers unchanged.
/// </summary>
public enum ResourceType
{
    enResType_Default = 0,
    enResType_Texture = 1,
    enResType_Bytes = 2,
    enResType_Prefab = 3,
    enResType_Sound = 4,
    enResType_Scene = 5,
}

public enum ModuleFunction
{
    enFunc_Default = 0,
    enFunc_RoomPage = 1,
    enFunc_DominoPage = 2,
    enFunc_SevenPage = 3,
    enFunc_NumbergamePage = 4,
    enFunc_BanderDaDu = 5,
    enFunc_BanderQ = 6,
    enFunc_BanderADuQ = 7,
    enFunc_BanderSK = 8,
    enFunc_Big2 = 9,
    enFunc_5Joker = 10,
    enFunc_Lottery = 11,
    enFunc_Gaple = 12,
    /// <summary>
    /// Entries 14 through 22 lie between this bound and enFunc_SlotMachineEnd (23); an id added
    /// after 23 falls outside that span.
    /// </summary>
    enFunc_SlotMachineStart = 13,
    enFunc_SlotMachine = 14,
    enFunc_FiveDragon = 15,
    enFunc_CashCove = 16,
    enFunc_SDDeluxe = 17,
    enFunc_SuperDragon = 18,
    enFunc_NostrumGems = 19,
    enFunc_BirdParty = 20,
    enFunc_FiveDragonNew = 21,
    enFunc_CashCoveNew = 22,
    enFunc_SlotMachineEnd = 23,
}

public enum ConnectionStatus
{
    enConnectStatus_Connecting = 0,
    enConnectStatus_Connected = 1,
    enConnectStatus_DisConnected = 2,
}

public enum ScreenOrientation
{
    HorizontalScreen = 0,
    VerticalScreen = 1,
}

public enum MessageBoxType
{
    enMessageBoxType_OK_CACNEL = 0,
    enMessageBoxType_OK = 1,
    enMessageBoxType_OK_NO_CLOSE = 2,
    enMessageBoxType_READ_CLOSE = 3,
}

public enum DialogResultChoice
{
    OK = 0,
    CANCEL = 1,
}

/// <summary>
/// DialogResultChoice.OK is 0, so a default-initialised choice reads as OK.
/// </summary>
public delegate void DialogResultHandler(DialogResultChoice result);

public enum PlayerMode
{
    enPlayerMode_Default = 0,
    enPlayerMode_Watch = 1,
    enPlayerMode_Game = 2,
}

internal enum PanelKind
{
    CloseAll = 0,
    Payment = 1,
    History = 2,
    Rule = 3,
}

public enum DisplayOrientation
{
    HorizontalScreen = 0,
    VerticalScreen = 1,
}

/// <summary>
/// Uses the same names as PanelKind with different numbers (History is 2 there, 1 here), so casting
/// between the two does not map by name.
/// </summary>
internal enum MenuPanelKind
{
    CloseAll = 0,
    History = 1,
    Rule = 2,
    Record = 3,
    Payment = 4,
}

public enum ViewOrientation
{
    HorizontalScreen = 0,
    VerticalScreen = 1,
}
