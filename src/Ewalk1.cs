using UnityEngine;

/// <summary>
/// Empty component; attaching it to an object adds no behaviour.
/// </summary>
public class Ewalk1 : MonoBehaviour
{

    // Start is called before the first frame update
    private void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {
    }
}
