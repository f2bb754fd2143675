/*
 * Drives the Animator bool R from the right arrow and enables the ConstantForce2D, disabled in
 * Start, on the first press.
 */
using UnityEngine;

public class Right : MonoBehaviour
{
    public bool animation_bool;
    private void Start()
    {
        GetComponent<ConstantForce2D>().enabled = false;

    }

    // Update is called once per frame
    private void Update()
    {
        if (Input.GetKey(KeyCode.RightArrow))
        {
            animation_bool = true;
            GetComponent<Animator>().SetBool("R", animation_bool);
            GetComponent<ConstantForce2D>().enabled = true;
        }
        else
        {
            // Only R is cleared; the force stays enabled.
            animation_bool = false;
            GetComponent<Animator>().SetBool("R", animation_bool);
        }
    }
}
