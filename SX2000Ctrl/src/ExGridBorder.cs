namespace SX2000Ctrl
{
	/// <summary>
	/// Line style of one side of ExGridBorderStyle. Drawing only tells None from the rest, so
	/// Double, Right and All (names used by the status screens) draw as Solid.
	/// </summary>
	public enum ExGridBorder
	{
		None = 0,
		Solid = 1,
		Double = Solid,
		Right = Solid,
		All = Solid,
	}
}
