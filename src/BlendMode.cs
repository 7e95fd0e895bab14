/// <summary>
/// Lists six blend modes, numbered consecutively from zero, starting with Copy.
/// </summary>
public enum BlendMode {
	Copy = 0,
	Multiply = 1,
	MultiplyDouble = 2,
	Add = 3,
	AddSmoooth = 4,
	Blend = 5,
}
