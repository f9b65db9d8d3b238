/// <summary>
/// Integer-backed enums name the slot symbols, the reels and the payline symbols; SlotSymbol and
/// SlotSymbolSet have identical names and values, so a cast through int between them keeps the same
/// symbol.
/// </summary>
public enum SlotSymbol : int {
	KEY_Phoenix = 0,
	KEY_Kirin = 1,
	KEY_Fish = 2,
	KEY_Turtle = 3,
	KEY_RedEnvelope = 4,
	KEY_A = 5,
	KEY_K = 6,
	KEY_Q = 7,
	KEY_J = 8,
	Ten = 9,
	Nine = 10,
	KEY_Scatter = 11,
	KEY_Wild = 12,
}

public enum ReelIndex : int {
	KEY_REEL1 = 0,
	KEY_REEL2 = 1,
	KEY_REEL3 = 2,
	KEY_REEL4 = 3,
	KEY_REEL5 = 4,
}

/// <summary>
/// Values 5 to 10 match SlotSymbol, but there is no scatter entry, so KEY_W is 11 where
/// SlotSymbol's KEY_Wild is 12.
/// </summary>
public enum PaylineSymbol : int {
	KEY_P1 = 0,
	KEY_P2 = 1,
	KEY_P3 = 2,
	KEY_P4 = 3,
	KEY_RE = 4,
	KEY_A = 5,
	KEY_K = 6,
	KEY_Q = 7,
	KEY_J = 8,
	Ten = 9,
	Nine = 10,
	KEY_W = 11,
}

public enum SlotSymbolSet : int {
	KEY_Phoenix = 0,
	KEY_Kirin = 1,
	KEY_Fish = 2,
	KEY_Turtle = 3,
	KEY_RedEnvelope = 4,
	KEY_A = 5,
	KEY_K = 6,
	KEY_Q = 7,
	KEY_J = 8,
	Ten = 9,
	Nine = 10,
	KEY_Scatter = 11,
	KEY_Wild = 12,
}

public enum ShortReelIndex : int {
	KEY_REEL1 = 0,
	KEY_REEL2 = 1,
	KEY_REEL3 = 2,
}
