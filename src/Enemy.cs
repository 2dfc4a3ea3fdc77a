using UnityEngine;

public class Enemy : MonoBehaviour
{

    public Transform player; // Ziel für Gegner
    public float walkingDistance = 10f; // Distanz, ab der sich der Gegner bewegt
    public float smoothTime = 10f; // Geschwindigkeit des Gegners in Sekunden

    private Vector3 smoothVelocity = Vector3.zero;

    void Update()
    {
        transform.LookAt(player);
        float distance = Vector3.Distance(transform.position, player.position);  // Abstand zwischen Spieler und Gegner

        // Moves only while strictly within walkingDistance; farther out the enemy still turns to
        // face the player.
        if (distance < walkingDistance)
        {
            // SmoothDamp keeps smoothVelocity between frames; a larger smoothTime gives a slower
            // approach.
            transform.position = Vector3.SmoothDamp(transform.position, player.position, ref smoothVelocity, smoothTime);
        }
    }
}
