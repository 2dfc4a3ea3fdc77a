using UnityEngine;

public class SaveToPrefs : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
    {
         
        // Records build index 1 as the saved level whenever this object starts.
        PlayerPrefs.SetInt("Level", 1);
        Debug.Log("Saved to prefs");
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
