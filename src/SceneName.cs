/*
 * Writes the active scene's name into m_Text on every GUI event, which can happen several times
 * per frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneName : MonoBehaviour
{
    public Text m_Text;


    void OnGUI()
    {

        Scene scene = SceneManager.GetActiveScene();

        m_Text.text = scene.name;
    }
}
