using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The rats' nest guard's own cutscene player. The rat's patrol (walks and door passages) runs as
/// a queue of cutscenes beside the main CutsceneManager, so the hero's cutscenes and the patrol
/// play at the same time. Finished is raised when a cutscene ends and the queue is empty, which
/// the scene uses to queue the next patrol loop.
/// </summary>
[AddComponentMenu("Adventure/SzczurCutsceneManager")]
public class SzczurCutsceneManager : MonoBehaviour
{
	private static SzczurCutsceneManager instance = null;

	public event SzczurCutsceneEH Finished;

	private Dictionary<int, RootCutscene> cutscenes = new Dictionary<int, RootCutscene>();
	private Queue queuedCutscenes = new Queue();
	private RootCutscene playingCutscene;

	/// <summary>
	/// The scene's rat player; looked up once and kept until the scene's object goes.
	/// </summary>
	public static SzczurCutsceneManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(SzczurCutsceneManager)) as SzczurCutsceneManager;
			}
			return instance;
		}
	}

	public RootCutscene PlayingCutscene
	{
		get { return playingCutscene; }
	}

	public bool IsPlaying
	{
		get { return playingCutscene != null && playingCutscene.IsPlaying; }
	}

	private void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	/// <summary>
	/// Registers cutscenes; the first one with an id wins, like CutsceneManager.AddCutscenes.
	/// </summary>
	public void AddCutscenes(params RootCutscene[] cuts)
	{
		foreach (RootCutscene cut in cuts)
		{
			if (cut == null || cutscenes.ContainsKey(cut.CutsceneId))
			{
				continue;
			}
			cutscenes.Add(cut.CutsceneId, cut);
			cut.UpdateRootParent();
		}
	}

	/// <summary>
	/// Registers cutscenes, replacing those with the same id.
	/// </summary>
	public void UpdateCutscenes(params RootCutscene[] cuts)
	{
		foreach (RootCutscene cut in cuts)
		{
			cutscenes[cut.CutsceneId] = cut;
			cut.UpdateRootParent();
		}
	}

	public RootCutscene FindCutscene(int id)
	{
		RootCutscene cut;
		cutscenes.TryGetValue(id, out cut);
		return cut;
	}

	/// <summary>
	/// Plays at once when nothing plays, otherwise after the ones queued before it.
	/// </summary>
	public void QueueCutscene(int id)
	{
		if (IsPlaying)
		{
			queuedCutscenes.Enqueue(id);
		}
		else
		{
			PlayCutsceneOnce(id);
		}
	}

	public void CancelQueue()
	{
		queuedCutscenes.Clear();
	}

	/// <summary>
	/// Stops the playing cutscene and starts the one with the id; an unknown id stops nothing.
	/// </summary>
	public void PlayCutsceneOnce(int id)
	{
		RootCutscene cut = FindCutscene(id);
		if (cut == null)
		{
			return;
		}
		StopCutscene();
		playingCutscene = cut;
		cut.Start();
	}

	/// <summary>
	/// Ends the playing cutscene without raising Finished; the queue is kept.
	/// </summary>
	public void StopCutscene()
	{
		if (playingCutscene != null)
		{
			RootCutscene cut = playingCutscene;
			playingCutscene = null;
			cut.Stop();
			cut.OnFinished();
		}
	}

	private void Update()
	{
		if (Application.isLoadingLevel)
		{
			return;
		}
		if (playingCutscene != null && playingCutscene.Update() == false)
		{
			RootCutscene cut = playingCutscene;
			playingCutscene = null;
			cut.OnFinished();
			// The queue ran out: the scene queues the next loop from here.
			if (queuedCutscenes.Count == 0 && Finished != null)
			{
				Finished();
			}
		}
		if (playingCutscene == null && queuedCutscenes.Count > 0)
		{
			PlayCutsceneOnce((int)queuedCutscenes.Dequeue());
		}
	}
}
