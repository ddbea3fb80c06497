/*
 * Turns rises in the manager's SortowniaLevel into amounts passed to PiesosScript.DodajPiesos.
 * UpdateSortownia compares the level with the saved best and leaves the award for this rise in
 * ilePiesos. Each Czy property asks CzyNPiesos whether that award equals its own amount and, if
 * so, pays it out. razemPiesos keeps a running total capped at 30, which CzyWystarczajacoPiesos
 * tests.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E2_SortowanieTask)]
public class E2_SortowanieTask : AdventureTask
{
	private int sortowniaHighScore;
	private int ilePiesos;
	private int razemPiesos;

	private Piesos piesosScript;

	public E2_SortowanieTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_17, 0, AdventureItemType.E2_SortowanieTask)
	{
		sortowniaHighScore = 0;
		ilePiesos = 0;
		razemPiesos = 0;
	}

	public E2_SortowanieTask(GameBinaryReader reader)
		: base(reader)
	{
		// Reads the three counters in the same order Write stores them; reordering either side
		// breaks existing saves.
		sortowniaHighScore = reader.ReadInt32();
		ilePiesos = reader.ReadInt32();
		razemPiesos = reader.ReadInt32();
	}

	public Piesos PiesosScript
	{
		get
		{
			// Cached after the first lookup; LeaveLocation clears the cache so the item is looked
			// up again next time.
			if(piesosScript == null)
			{
				piesosScript = ManagerScript.FindItem(AdventureItemType.Piesos) as Piesos;
			}
			return piesosScript;
		}
	}

	public void UpdateSortownia()
	{
		// Example: with best 2 and level 3 the award is 10, razemPiesos grows by 10 up to the cap,
		// and since the old best exceeds 1 the award becomes 40. From best 0 to level 2 the award
		// is 20 with nothing extra.
		if(ManagerScript.SortowniaLevel > sortowniaHighScore)
		{
			ilePiesos = (ManagerScript.SortowniaLevel - sortowniaHighScore) * 10;
			razemPiesos += ilePiesos;
			if(razemPiesos > 30)
				razemPiesos = 30;
			if(sortowniaHighScore > 1)
				ilePiesos += 30;
			sortowniaHighScore = ManagerScript.SortowniaLevel;
		}
		else
		{
			ilePiesos = 0;
		}
	}

	/// <summary>
	/// Raises the best without giving any award, which shrinks or cancels the award the next
	/// UpdateSortownia computes.
	/// </summary>
	public void UpdateSortowaniaScore(int score)
	{
		if(score > sortowniaHighScore)
		{
			sortowniaHighScore = score;
		}
	}

	public bool CzyNPiesos(int ile)
	{
		// Awards over 30 carry UpdateSortownia's extra 30, which is stripped before paying, so 40
		// pays 10 and 50 pays 20; a match on 0 returns true and pays nothing.
		if(ilePiesos == ile)
		{
			if(ile > 0)
			{
				PiesosScript.DodajPiesos(ile > 30 ? ile - 30 : ile);
			}
			return true;
		}
		return false;
	}

	public bool Czy5Piesos
	{
		get
		{
			return CzyNPiesos(5);
		}
	}

	public bool Czy10Piesos
	{
		get
		{
			return CzyNPiesos(10);
		}
	}

	public bool Czy20Piesos
	{
		get
		{
			return CzyNPiesos(20);
		}
	}

	public bool Czy30Piesos
	{
		get
		{
			return CzyNPiesos(30);
		}
	}

	public bool Czy0Piesos
	{
		get
		{
			return CzyNPiesos(0);
		}
	}

	public bool CzyDodatkowe10
	{
		get
		{
			return CzyNPiesos(40);
		}
	}

	public bool CzyDodatkowe20
	{
		get
		{
			return CzyNPiesos(50);
		}
	}

	public bool CzyWystarczajacoPiesos
	{
		get
		{
			// Exact test: a total of 10 or 30 gives false.
			return razemPiesos == 20;
		}
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		writer.Write(sortowniaHighScore);
		writer.Write(ilePiesos);
		writer.Write(razemPiesos);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_SortowanieTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_SortowanieTask_Done, AdventureState.TaskFinished)]
	public void AvailableTrasitions(StateEventArgs args)
	{
		_EnterTaskInProgress(args);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		ManagerScript = null;
		CutsceneScript = null;
		piesosScript = null;
	}
}
