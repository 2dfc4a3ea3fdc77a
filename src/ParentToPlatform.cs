/*
 * Parents the player to newParent on any trigger entry and sets its parent to null on exit, so the
 * player moves with that transform while inside.
 */
using UnityEngine;

public class ParentToPlatform : MonoBehaviour
{

    public GameObject player;
    public GameObject newParent;

    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter()
    {
        player.transform.parent = newParent.transform;
    }

    void OnTriggerExit()
    {
        // Null puts the player at the scene root, whatever parent it had before entering.
        player.transform.parent = null;
    }

}
