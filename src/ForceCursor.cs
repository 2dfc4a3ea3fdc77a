using UnityEngine;

public class ForceCursor : MonoBehaviour
{

	// Use this for initialization
	void Start()
    {

	}
	
	// Update is called once per frame
	void Update()
    {
        // Set every frame so anything that shows the cursor again is overridden.
        Cursor.visible = false;
	}
}
