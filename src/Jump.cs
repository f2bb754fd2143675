/*
 * Slides the object sideways on R or L and pushes it up on U while touching a Ground-tagged
 * object.
 */
using UnityEngine;

public class Jump : MonoBehaviour
{
    public float moveSpeed = 10.0f;
    /// <summary>
    /// Static, so every Jump instance shares this value.
    /// </summary>
    public static float jumpSpeed = 10.0f;

    void Update()
    {
        if (Input.GetKey(KeyCode.R))
        {
            transform.Translate(new Vector2(1, 0) * moveSpeed * Time.deltaTime);
        }
        if (Input.GetKey(KeyCode.L))
        {
            transform.Translate(new Vector2(-1, 0) * moveSpeed * Time.deltaTime);
        }

    }

    private void OnCollisionStay2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Ground")
        {
            if (Input.GetKey(KeyCode.U))
            {
                // Pushes again on each contact callback while U stays held.
                GetComponent<Rigidbody2D>().AddForce(Vector2.up * jumpSpeed, ForceMode2D.Force);
            }
        }
    }
}
