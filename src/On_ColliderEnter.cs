/*
 * Shows bombbtn while an object tagged Player is inside this trigger and hides it when the player
 * leaves.
 */
using UnityEngine;

public class On_ColliderEnter : MonoBehaviour {

    
	public GameObject bombbtn;

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
			Debug.Log ("collider enter");
			bombbtn.SetActive (true);
        }
    }

	private void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			Debug.Log ("collider exit");
			bombbtn.SetActive (false);
		}
	}
}
