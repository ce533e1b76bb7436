namespace AnimationOrTween
{
	/// <summary>
	/// How the tween should behave -- play it forward, or in reverse.
	/// </summary>
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// What to do when the tween or animation finishes.
	/// </summary>
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// The conditions that must be met for the target to be enabled automatically.
	/// </summary>
	public enum EnableCondition
	{
		// Do nothing
		DoNothing = 0,

		// The object will be enabled, and the target will be set to beginning of the tween or animation
		EnableThenPlay = 1,

		// The tween will play regardless of whether the object is enabled or disabled
		IgnoreDisabledState = 2,
	}
}
