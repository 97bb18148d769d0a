using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Direction that the tween should play.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Play the tween in reverse.
		/// </summary>

		Reverse = -1,

		/// <summary>
		/// Toggle between forward and reverse.
		/// </summary>

		Toggle = 0,

		/// <summary>
		/// Play the tween forward.
		/// </summary>

		Forward = 1,
	}

	/// <summary>
	/// What to do with an object when it's disabled.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Zero is the default, so an unset field does nothing.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Conditional with which the DisableOnEvent script works.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Values match Direction, so -1 and 1 line up with Reverse and Forward play.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
