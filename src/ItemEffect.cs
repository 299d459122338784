/// <summary>
/// Names an item's visual effect: pulsing, fading, or none.
/// </summary>
public enum ItemEffect
{
	Pulsing,
	Fade,
	None
}
