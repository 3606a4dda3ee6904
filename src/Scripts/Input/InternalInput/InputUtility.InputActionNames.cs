public static partial class InputUtility
{
	// Game-state values that a hint carries (KeyCodeContentPair.gameState); NONE: the hint belongs to no state.
	public static class InputActionNames
	{
		public const int NONE = -1;
	}
}
