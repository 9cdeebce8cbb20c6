/*
 * Rolls a physics ball from touch controls, with every push aimed relative to the main camera.
 * Each physics step it drives forward or sideways at a constant force when gas is held, brakes
 * against its velocity, and fires a strong forward impulse no more than once per cooldown.
 */
using UnityEngine;

public class BallController : MonoBehaviour
{

    public float speed = 10f;



    private Rigidbody rb;
    private float inputVal;


    private float timer;

    // Use this for initialization
    void Start()
    {
        timer = 0;
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Any nonzero vertical axis counts as gas, even a negative one, so both directions push
        // the ball the same way.
        if (CnControls.CnInputManager.GetButton("Ball Race") || Input.GetAxis("Vertical") != 0f)
        {
            inputVal = 1;

        }

        else
        {
            inputVal = 0;

        }




        // Steering replaces the forward push instead of adding to it: a nonzero Ball X sends the
        // ball only to the camera's right or left.
        if (CnControls.CnInputManager.GetAxis("Ball X") > 0)
        {

            rb.AddForce(Camera.main.transform.right * speed * inputVal);

        }

        else if (CnControls.CnInputManager.GetAxis("Ball X") < 0)
        {

            rb.AddForce(-Camera.main.transform.right * speed * inputVal);
        }

        else
        {

            rb.AddForce(Camera.main.transform.forward * speed * inputVal);
        }

        // apply backforce
        if (CnControls.CnInputManager.GetAxis("Ball Brake") > 0)
        {
            // Force opposes the current velocity and grows with it. Example: with speed 10 and
            // velocity (4,0,0), the force is (-20,0,0).
            rb.AddForce(-(speed / 2) * rb.velocity);

        }
        //apply a jump impulse, at most once every 3 seconds
        if (CnControls.CnInputManager.GetAxis("Ball Impulse") > 0 && timer == 0)
        {
            // With speed 10 the impulse is 50 along the camera's forward.
            timer = 3;
            rb.AddForce(Camera.main.transform.forward * (speed * 5), ForceMode.Impulse);
        }

        // MoveTowards stops at exactly 0, so the equality test above can pass again once the
        // cooldown runs out. In FixedUpdate, Time.deltaTime is the fixed step.
        timer = Mathf.MoveTowards(timer, 0, Time.deltaTime);
    }


}
