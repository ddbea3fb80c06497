/// <summary>
/// A cutscene id with the name of its constant, as the cutscene test tool lists them.
/// </summary>
public class CutsceneInfo
{
	public string Name;
	public int Id;

	public CutsceneInfo(string name, int id)
	{
		this.Name = name;
		this.Id = id;
	}
}
