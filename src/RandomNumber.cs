using UnityEngine;
using UnityEngine.UI;

public class RandomNumber : MonoBehaviour
{
    float randomNumber;

    public Text m_Text;

    // Use this for initialization
    void Start()
    {
        // Integer Range excludes the maximum, so the shown value is 1 to 98.
        randomNumber = Random.Range(1, 99);

        m_Text.text = randomNumber.ToString();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
