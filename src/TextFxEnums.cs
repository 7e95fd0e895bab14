/// <summary>
/// Declares option enums for text animation: the unit animated, which letters, time source,
/// looping, display axis and value progression. Each numbers its members consecutively from zero.
/// </summary>
public enum ACTION_TYPE {
	ANIM_SEQUENCE = 0,
	BREAK = 1,
}

public enum AnimatePerOptions {
	LETTER = 0,
	WORD = 1,
	LINE = 2,
}

public enum AnimationOptions {
	Static = 0,
	Animated = 1,
}

public enum AnimationTime {
	GAME_TIME = 0,
	REAL_TIME = 1,
}

public enum LETTERS_TO_ANIMATE {
	ALL_LETTERS = 0,
	FIRST_LETTER = 1,
	FIRST_LETTER_WORDS = 2,
	FIRST_LETTER_LINES = 3,
	LAST_LETTER = 4,
	LAST_LETTER_WORDS = 5,
	LAST_LETTER_LINES = 6,
	CUSTOM = 7,
}

public enum LETTER_ANIMATION_STATE {
	PLAYING = 0,
	STOPPED = 1,
	WAITING = 2,
}

public enum LOOP_TYPE {
	LOOP = 0,
	LOOP_REVERSE = 1,
}

/// <summary>
/// Unlike LOOP_TYPE above, zero here means no looping.
/// </summary>
public enum TextAnimLoopType {
	NONE = 0,
	LOOP = 1,
	LOOP_REVERSE = 2,
}

public enum TextDisplayAxis {
	HORIZONTAL = 0,
	VERTICAL = 1,
}

public enum ValueProgression {
	Constant = 0,
	Random = 1,
	Eased = 2,
}
