using System;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class WysypiskoTests {
	readonly ITestOutputHelper output;
	public WysypiskoTests(ITestOutputHelper output) { this.output = output; }
	static AdventureManager M { get { return AdventureManager.Instance; } }
	static int Playing() { return M.CutsceneScript.PlayingCutscene != null ? M.CutsceneScript.PlayingCutscene.CutsceneId : -1; }

	[Fact]
	public void Probe() {
		GameHost host = HostRun.Start("Wysypisko");
		for (int i = 0; i < 30; i++) {
			output.WriteLine(i + " " + Playing() + " " + M.CurrentHero.NPCObject.transform.position + " " + M.CutsceneScript.IsPlaying);
			host.Execute("wait 1");
		}
		output.WriteLine(M.FindItem(AdventureItemType.E2_GdzieReksioTask).CurrentState + " " + M.TriggerEnabled(AdventureTrigger.Verb_E2_WysypiskoEnter));
		host.Execute("click Haczyk");
		for (int i = 0; i < 20; i++) { output.WriteLine(i + " " + Playing()); host.Execute("wait 1"); }
		output.WriteLine(M.FindItem(AdventureItemType.Haczyk).CurrentState + "");
		host.Execute("click Alfredo");
		output.WriteLine("alf " + Playing());
	}
}
