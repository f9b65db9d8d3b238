/// <summary>
/// Kinds of values, numbered 1 to 7: array, class, generic value and four typed scalars.
/// </summary>
public enum ValueKind {
	Array = 1,
	Class = 2,
	Value = 3,
	IntValue = 4,
	DoubleValue = 5,
	BoolValue = 6,
	FloatValue = 7,
};
