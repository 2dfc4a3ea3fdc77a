/*
 * While another collider stays in this trigger and a ray from the mouse position hits some
 * collider, releasing E starts a black fade to sceneName. One second later it moves the object
 * tagged Player to the stored coordinates.
 */
using UnityEngine;
using System.Collections;

public class DoorScript : MonoBehaviour
{

    public string sceneName;

    public float xPosition;
    public float yPosition;
    public float zPosition;


    void Start()
    {

    }

    /// <summary>
    /// Written as a coroutine, this runs on each physics step that the contact lasts, so a release
    /// of E is caught on whichever step it falls.
    /// </summary>
    IEnumerator OnTriggerStay(Collider other)
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // The raycast only needs to hit some collider, and the hit is not compared with this door.
        if (Physics.Raycast(ray, out hit))
        {
            if (Input.GetKeyUp(KeyCode.E))
            {
                Initiate.Fade(sceneName, Color.black, 0.6f);
                yield return new WaitForSeconds(1f);
                // This sets localPosition, so the coordinates are relative to the player's parent
                // if it has one.
                GameObject.FindWithTag("Player").transform.localPosition = new Vector3(xPosition, yPosition, zPosition);

            }
        }
    }
}
