/// <summary>
/// Radio button with a settable boolean value and a name.
/// </summary>
public interface IRadioButton
{
	bool Value
	{
		get;
		set;
	}
	
	string name
	{
		get;
		set;
	}
}
