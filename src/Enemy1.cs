using UnityEngine;

public class Enemy1 : MonoBehaviour
{

    public Transform player; // Ziel für Gegner
    public float walkingDistance = 10f; // Distanz, ab der sich der Gegner bewegt
    public float smoothTime = 10f; // Geschwindigkeit des Gegners in Sekunden

    private Vector3 smoothVelocity = Vector3.zero;

    void Update()
    {
        float distance = Vector3.Distance(transform.position, player.position);  // Abstand zwischen Spieler und Gegner

        if (distance < walkingDistance)
        {
            // SmoothDamp keeps smoothVelocity between frames, so the approach eases in and out;
            // this enemy never turns.
            transform.position = Vector3.SmoothDamp(transform.position, player.position, ref smoothVelocity, smoothTime);
        }
    }
}
