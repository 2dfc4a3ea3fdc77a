using UnityEngine;

public class HelpAnyKey : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.anyKeyDown)
        {
            gameObject.SetActive(false);

        }
        // The axis checks also catch held movement, which anyKeyDown reports only on the first
        // frame.
        if (Input.GetAxisRaw("Vertical") != 0)
        {
            gameObject.SetActive(false);
        }
        if (Input.GetAxisRaw("Horizontal") != 0)
        {
            gameObject.SetActive(false);
        }
    }
}
