/*
 * On start, stores the active scene's build index under the PlayerPrefs key Level, writes prefs to
 * disk, and hides this object after two seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class SaveGame : MonoBehaviour
{

    IEnumerator Start()
    {
    
        PlayerPrefs.SetInt("Level", SceneManager.GetActiveScene().buildIndex);
        PlayerPrefs.Save();
        Debug.Log("Game Saved");

        // Deactivating ends the coroutine, and Start does not run again if the object is
        // reactivated.
        yield return new WaitForSeconds(2f);
        gameObject.SetActive(false);
    }


    void Update()
    {
    }

}
