/*
 * Holding P, O and M together in one frame activates fpsDeb; a later X press hides it and clears
 * fpsDeb2.
 */
using UnityEngine;

public class FPS2 : MonoBehaviour
{
    
    public GameObject fpsDeb;
    public bool fpsDeb2 = false;
    

    void Start()
    {
        
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.P) && Input.GetKey(KeyCode.O) && Input.GetKey(KeyCode.M))
        {
            fpsDeb.SetActive(true);
            fpsDeb2 = true;
        }if(fpsDeb2 == true && Input.GetKeyDown(KeyCode.X)){
            fpsDeb.SetActive(false);
            fpsDeb2 = false;
        }
    }
}
