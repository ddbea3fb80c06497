/*
 * Runs three independent timed loops that each reuse one pooled acid drop: whenever its drop is
 * inactive, the drop is moved to its spawn spot, rotated, activated, scaled and told to start
 * falling. Start staggers the first calls at 1, 2 and 3 seconds, and each method then re-invokes
 * itself, spot 0 and spot 2 every 3.5 seconds and spot 1 every 4.
 */
using UnityEngine;

public class AcidScript : MonoBehaviour
{
    public GameObject[] acidDrop;
    public DropRainScript[] acidDropScript;
    public Transform[] acidSpots;
    private Vector3[] acidDropLScale = new[] {new Vector3(.5f,.5f,.5f),new Vector3(.75f,.75f,.75f),new Vector3(1,1,1)};
    Quaternion acidDropRot = Quaternion.Euler(new Vector3(0,325,0));
    
	public void Start () {

        // Invoke looks methods up by name, so renaming any spawn method silently stops its loop.
        Invoke("InstantiateAcidDropsSpot0", 1);
        Invoke("InstantiateAcidDropsSpot1", 2);
        Invoke("InstantiateAcidDropsSpot2", 3);
	}


    void InstantiateAcidDropsSpot0()
    {
        if (!acidDrop[0].active)
        {
            acidDrop[0].transform.position = acidSpots[0].position;
            acidDrop[0].transform.localRotation = acidDropRot;
            acidDrop[0].SetActiveRecursively(true);
            // Scale is set before StartDrop because StartDrop copies localScale into its flattened
            // splash scale; for spot 0 that is 0.5, giving (0.5, 0.125, 0.5).
            acidDrop[0].transform.localScale = acidDropLScale[0];

            acidDropScript[0].StartDrop();
        }

        Invoke("InstantiateAcidDropsSpot0", 3.5f);

    }
    void InstantiateAcidDropsSpot1()
    {
        if (!acidDrop[1].active)
        {
            acidDrop[1].transform.position = acidSpots[1].position;
            acidDrop[1].transform.localRotation = acidDropRot;
            acidDrop[1].SetActiveRecursively(true);
            acidDrop[1].transform.localScale = acidDropLScale[1];

            acidDropScript[1].StartDrop();
        }

        Invoke("InstantiateAcidDropsSpot1", 4f);

    }
    void InstantiateAcidDropsSpot2()
    {
        if (!acidDrop[2].active)
        {
            acidDrop[2].transform.position = acidSpots[2].position;
            acidDrop[2].transform.localRotation = acidDropRot;
            acidDrop[2].SetActiveRecursively(true);
            acidDrop[2].transform.localScale = acidDropLScale[2];

            acidDropScript[2].StartDrop();
        }


        Invoke("InstantiateAcidDropsSpot2", 3.5f);
    }
}
