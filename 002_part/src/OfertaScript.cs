/*
 * Shows each GameObject in sites on its own for up to two seconds, moves on early after a left
 * click, and quits the application after the last one.
 */
using UnityEngine;
using System.Collections;

public class OfertaScript : MonoBehaviour
{	
	public GameObject[] sites;

	float startTime;
	bool switchSite = false;

	void Start ()
	{
		StartCoroutine(SitesCoroutine());
	}
	
	IEnumerator SitesCoroutine ()
	{
		for(int i = 0; i < sites.Length; i++)
		{
			HideSites();
			sites[i].SetActiveRecursively(true);
			startTime = Time.time;
			while (Time.time - startTime < 2.0f && switchSite == false)
        		yield return 0;
			// Reset here so that one click skips only the current site.
			switchSite = false;
		}
		
		Application.Quit();
	}
	
	void HideSites()
	{
		for (int i = 0; i < sites.Length; i++) {
			sites[i].SetActiveRecursively(false);
		}
	}

	void Update()
	{
		if(Input.GetMouseButtonDown(0))
			switchSite = true;
	}
}
