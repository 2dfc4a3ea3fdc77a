/*
 * Each release of Cancel flips a pause state, and yourButton resumes. Each switch changes the time
 * scale, shows or hides the pause menu and plays PauseSound. Every frame it then applies isPaused
 * to the global audio pause and to the first-person controller found by the name FPSController.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PauseResume : MonoBehaviour
{

    public bool isPaused = false;
    public GameObject pauseMenu;
    private AudioSource audioSource;
    public AudioClip PauseSound;
    public Button yourButton;
    public string mainMenu;
    public float fadeSpeed;
    public bool playerControl;


    void Start()
    {
        audioSource = GetComponent<AudioSource>();

        Button btn = yourButton.GetComponent<Button>();
        btn.onClick.AddListener(TaskOnClick);

    }

    /// <summary>
    /// The menu button's resume path does the same as the Cancel branch that unpauses.
    /// </summary>
    void TaskOnClick()
    {
        Time.timeScale = 1f;
        isPaused = false;
        pauseMenu.SetActive(false);
        audioSource.PlayOneShot(PauseSound, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonUp("Cancel") && !isPaused)
        {
            // A zero time scale stops scaled time and physics, but Update keeps running, so Cancel
            // can still unpause.
            Time.timeScale = 0;

            isPaused = true;
            pauseMenu.SetActive(true);
            audioSource.PlayOneShot(PauseSound, 1f);

        }
        else if (Input.GetButtonUp("Cancel") && isPaused)
        {
            Time.timeScale = 1;

            isPaused = false;
            pauseMenu.SetActive(false);
            audioSource.PlayOneShot(PauseSound, 1f);

        }
        // Both checks run every frame and look up the controller by name each time, and because
        // isPaused is public, setting it elsewhere also takes effect here.
        if (isPaused == true)
        {
            AudioListener.pause = true;
            GameObject.Find("FPSController").GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().enabled = false;
        }
        if (isPaused == false)
        {
            AudioListener.pause = false;
            GameObject.Find("FPSController").GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().enabled = true;

        }
    }

}
