/*
 * Kills a character the first time a ball, motorcycle or vehicle hits it, or traffic enters its
 * trigger. Each kill sets health on its AI motor to 0, removes its minimap item and pushes its
 * body. Only the vehicle case plays the sound. The check flag stops later hits from repeating
 * these effects. Pressing F kills it by hand.
 */
using UnityEngine;

public class HumanDeath : MonoBehaviour {

    bool check;

    public AudioSource myaudiosoucre;


    private void Start()
    {
        check = false;
    }


    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.F))
        {
            Debug.Log("cdlcnm;");
            // Testing hook: any frame with F pressed calls Kill.
            Kill();
        }
    }


    void Kill()
    {
        GetComponent<Invector.v_AIMotor>().currentHealth = 0;

        // Uses world axes, not the character's facing: the force is (0, 10000, 20000).
        GetComponent<Rigidbody>().AddForce((Vector3.forward * 2f + Vector3.up)*10000f,ForceMode.Impulse);
        GetComponent<bl_MiniMapItem>().DestroyItem(true);
    }

    private void OnCollisionEnter(Collision other)
    {

        // The ball case pushes with an impulse of 50 up and 50 along world forward instead of an
        // explosion.
        if (other.transform.tag == "Ball" && !check)
        {
            
            check = true;

            GetComponent<Rigidbody>().AddForce((Vector3.forward + Vector3.up)*50f, ForceMode.Impulse);

            GetComponent<Invector.v_AIMotor>().currentHealth = 0;
            GetComponent<bl_MiniMapItem>().DestroyItem(true);

            check = true;

           



        }

        else if (other.transform.tag == "Motorcycle" && !check)
        {
            // The blast center is one unit below and behind in world space, with radius 10, so the
            // body is thrown up and along world forward.
            GetComponent<Rigidbody>().AddExplosionForce(100f, transform.position - Vector3.up - Vector3.forward, 10f);
            GetComponent<bl_MiniMapItem>().DestroyItem(true);
            GetComponent<Invector.v_AIMotor>().currentHealth = 0;
            check = true;


        }

        else if (other.transform.tag == "Vehicle" && !check)
        {



            GetComponent<Rigidbody>().AddExplosionForce(100f, transform.position - Vector3.up - Vector3.forward, 10f);

            GetComponent<bl_MiniMapItem>().DestroyItem(true);
            GetComponent<Invector.v_AIMotor>().currentHealth = 0;


            // Only vehicle hits play the sound.
            myaudiosoucre.Play();

            check = true;



        }
    }


    private void OnTriggerEnter(Collider other)
    {

       // Traffic cars kill through a trigger, not a collision, and get the same explosion as
       // motorcycles.
       if (other.transform.tag == "CarTraffic" && !check)
        {
            GetComponent<Rigidbody>().AddExplosionForce(100f, transform.position - Vector3.up - Vector3.forward, 10f);

            GetComponent<bl_MiniMapItem>().DestroyItem(true);
            GetComponent<Invector.v_AIMotor>().currentHealth = 0;

            check = true;



        }
    }
}
