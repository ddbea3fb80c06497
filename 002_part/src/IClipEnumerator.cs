/// <summary>
/// Exposes the id of the current event of a clip enumeration.
/// </summary>
public interface IClipEnumerator
{	
	int CurrentEventId {
		get;			
	}
}
