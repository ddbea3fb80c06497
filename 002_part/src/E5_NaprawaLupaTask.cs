/// <summary>
/// Task of the notebook's list that no event of the game starts: it stays not spawned and is not
/// listed.
/// </summary>
[AdventureItem(AdventureItemType.E5_NaprawaLupaTask)]
public class E5_NaprawaLupaTask : NotatnikTaskBase
{
	public E5_NaprawaLupaTask()
		: base(AdventureItemType.E5_NaprawaLupaTask)
	{
	}

	public E5_NaprawaLupaTask(GameBinaryReader reader)
		: base(reader)
	{
	}
}
