using UnityEngine;

public class hWalk1 : MonoBehaviour
{
    private Animation anim;
    public float speed = 1.5f;

    // Start is called before the first frame update
    private void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {
        // Left and right both held cancel out, leaving the position unchanged.
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            // Scaling by Time.deltaTime makes 1.5 units per second regardless of frame rate.
            transform.position += Vector3.left * speed * Time.deltaTime;
        }

        if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.position += Vector3.right * speed * Time.deltaTime;
        }
    }
}
