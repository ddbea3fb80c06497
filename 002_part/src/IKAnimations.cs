/// <summary>
/// Holds static readonly string keys for spine and head look-at animations, in plain and
/// al_-prefixed variants.
/// </summary>
public class IKAnimations
{
    public static readonly string LookAtSpine = "lookat_spine";
	public static readonly string LookAtHead = "lookat_head";
	
	public static readonly string AL_LookAtSpine = "al_lookat_spine";
	public static readonly string AL_LookAtHead = "al_lookat_head";
}
