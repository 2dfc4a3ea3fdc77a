/*
 * Entering the trigger turns the scene into a darker state. All three cameras and the ambient sky
 * turn black, the cloud gets the black texture, and music and the directional light go off. The
 * red light, heartbeat and both distortion planes come on, and the platform, floor and fake pills
 * are hidden. The coroutine then blinks whiteFlash twice.
 */
using UnityEngine;
using System.Collections;

public class DrugPickup : MonoBehaviour
{
    public Camera cam;
    public Camera fpsCam;
    public Camera MainCam;
    public AudioSource bgMusic;
    public GameObject whiteFlash;
    public Light dirLight;
    public Light redLight;
    public GameObject cloud;
    public Texture blackCloud;
    public GameObject movingPlatform;
    public GameObject disappearingFloor;
    public GameObject heartBeat;
    public GameObject distortionPlane;
    public GameObject distortionPlanefps;
    public GameObject fakePills;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// With no parameter, this runs on every trigger entry by any collider, so the whole change can
    /// run again.
    /// </summary>
    IEnumerator OnTriggerEnter()
    {
        cam.backgroundColor = Color.black;
        MainCam.backgroundColor = Color.black;
        fpsCam.backgroundColor = Color.black;
        // Reading .material gives this renderer its own material instance, so only this cloud's
        // texture changes.
        cloud.GetComponent<Renderer>().material.mainTexture = blackCloud;
        bgMusic.enabled = false;
        dirLight.enabled = false;
        redLight.enabled = true;
        RenderSettings.fog = false;
        RenderSettings.ambientSkyColor = Color.black;
        movingPlatform.SetActive(false);
        disappearingFloor.SetActive(false);
        heartBeat.SetActive(true);
        distortionPlane.SetActive(true);
        distortionPlanefps.SetActive(true);
        fakePills.SetActive(false);
        // Flash pattern is on 0.1 s, off 0.05 s, on 0.1 s, then off, about 0.25 s in all of scaled
        // time.
        whiteFlash.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        whiteFlash.SetActive(false);
        yield return new WaitForSeconds(0.05f);
        whiteFlash.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        whiteFlash.SetActive(false);
    }
}
