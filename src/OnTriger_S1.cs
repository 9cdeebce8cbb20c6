/*
 * Runs a car-snatch goal from one trigger. The player entering swaps target1 for target2 on every
 * entry. The first object tagged Car to enter removes this object's minimap item and completes the
 * level one second later.
 */
using UnityEngine;

public class OnTriger_S1 : MonoBehaviour {

    public GameObject target1;
    public GameObject target2;
    bool check;

    private void OnTriggerEnter(Collider other)
    {
		// This swap has no latch, so it repeats on every player entry.
		if (other.gameObject.tag == "Player")
        {
            Debug.Log("car snatched");
            target1.SetActive(false);
            target2.SetActive(true);
        }

        if (other.gameObject.tag == "Car" && !check)
        {
            // Set before the delayed call, so a second car entering within the second cannot
            // schedule completion again.
            check = true;
            Debug.Log("car snatched");
			GetComponent<bl_MiniMapItem>().DestroyItem(true);

			Invoke ("CompleteLevel",1f);

        }



    }

	void CompleteLevel()
	{
		GameStateManager.instance.LevelCompleted();
	}

    private void OnTriggerExit(Collider other)
    {
		if(other.gameObject.tag == "Player")
        {
            Debug.Log("car not snatched still");
        }
    }
}
