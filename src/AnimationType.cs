/// <summary>
/// Chooses between a humanoid and a generic animation setup.
/// </summary>
public enum AnimationType
{
	Humanoid,
	Generic
}
