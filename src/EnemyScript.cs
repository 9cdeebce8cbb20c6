/*
 * Completes the level one second after no object tagged Enemy is left in the scene.
 */
using UnityEngine;
public class EnemyScript : MonoBehaviour
{

    private bool check;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (GameObject.FindGameObjectsWithTag("Enemy").Length < 1 && !check)
        {
            // Latches so the completion is scheduled only once, even though the search runs every
            // frame.
            check = true;
            Debug.Log("All enemis are killed");
            Invoke("CompleteLevel", 1f);


        }
    }

    void CompleteLevel()
    {
        GameStateManager.instance.LevelCompleted();
    }





}
