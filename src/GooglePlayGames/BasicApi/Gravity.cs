/*
 * Defines named popup gravity values, each given an explicit integer instead of a sequential one.
 */
namespace GooglePlayGames.BasicApi
{
	public enum Gravity
	{
		BOTTOM = 80,
		CENTER_HORIZONTAL = 1,
		LEFT = 3,
		RIGHT = 5,
		TOP = 48
	}
}
