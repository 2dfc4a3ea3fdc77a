/*
 * Checks gameplay and effect components by building minimal objects and stepping the engine frame
 * by frame. Results are transforms, enabled flags, materials and played clips, compared against
 * values worked out by hand. Near compares vectors axis by axis within 0.001. Direction gives a
 * unit vector between two points, and Angle gives the angle between two vectors in radians. Many
 * tests send trigger and collision messages directly rather than through physics, so a test
 * decides exactly which collider arrives and when.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The frame rate readout, the first-person view, chasers, pickups and
/// interactions, visual effects and game settings.
/// </summary>
public class WorldTests : GameTest
{
    /// <summary>
    /// The per-axis tolerance of 0.001 absorbs float drift from rotations and smoothing.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 0.001);
        Assert.Equal(expected.y, actual.y, 0.001);
        Assert.Equal(expected.z, actual.z, 0.001);
    }

    /// <summary>
    /// Unity's Normalize turns a very short vector into zero, so equal points give a zero
    /// direction.
    /// </summary>
    static Vector3 Direction(Vector3 from, Vector3 to)
    {
        Vector3 d = to - from;
        d.Normalize();
        return d;
    }

    static float Angle(Vector3 a, Vector3 b)
    {
        // Dot product divided by the product of lengths gives the cosine; it is clamped to -1..1
        // because rounding can push it just past 1, where Acos would return NaN.
        return (float)System.Math.Acos(System.Math.Clamp((a.x * b.x + a.y * b.y + a.z * b.z) / (a.magnitude * b.magnitude), -1f, 1f));
    }

    [Fact]
    public void FrameRateReadsOutAndTheDebugObjectShowsOnPOMAndHidesOnX()
    {
        new GameObject("Fps").AddComponent<FPS>();
        GameObject debug = new GameObject("Debug");
        debug.SetActive(false);
        new GameObject("Fps2").AddComponent<FPS2>().fpsDeb = debug;

        // Two seconds of 1/60 s frames read out as 1000/60 = 16.7 ms to one decimal, beside 60
        // fps.
        Engine.Run(2f, 1f / 60f);
        Assert.Equal(new[] { "16.7 ms (60 fps)" }, GUI.labels);
        // X hides the debug object, even when it is already hidden.
        Press(KeyCode.X);
        Assert.False(debug.activeSelf);
        // Holding P and O is not enough; the object only appears once M is held as well.
        Input.SetKey(KeyCode.P, true);
        Input.SetKey(KeyCode.O, true);
        Engine.Frame(Dt);
        Assert.False(debug.activeSelf);
        Input.SetKey(KeyCode.M, true);
        Engine.Frame(Dt);
        Assert.True(debug.activeSelf);
        // With P released, X hides the object again.
        Input.SetKey(KeyCode.P, false);
        Press(KeyCode.X);
        Assert.False(debug.activeSelf);
    }

    [Fact]
    public void ZoomTogglesTheViewOnReleaseHoldsTheOldOneAndDeniesOnPress()
    {
        GameObject player = new GameObject("Player");
        AudioSource sound = player.AddComponent<AudioSource>();
        FPSView view = player.AddComponent<FPSView>();
        view.camera2 = new GameObject("Camera2").AddComponent<Camera>();
        view.fpIcon = new GameObject("Icon").AddComponent<RawImage>();
        view.fpsSound = Clip("Zoom");
        FPSViewOld old = new GameObject("Old").AddComponent<FPSViewOld>();
        old.camera2 = new GameObject("OldCamera2").AddComponent<Camera>();
        GameObject deniedObject = new GameObject("Denied");
        AudioSource deniedSound = deniedObject.AddComponent<AudioSource>();
        deniedObject.AddComponent<FPSViewDenied>().Denied = Clip("Denied");
        // After setup, both zoom cameras and the icon are off.
        Engine.Frame(Dt);
        Assert.False(view.camera2.enabled || view.fpIcon.enabled || old.camera2.enabled);

        // Holding zoom plays the denied clip and turns on the old view's camera straight away,
        // while the newer view waits for release.
        Input.SetButton("zoom", true);
        Engine.Frame(Dt);
        Assert.Single(deniedSound.played);
        Assert.True(old.camera2.enabled);
        Assert.False(view.camera2.enabled);
        // Release swaps them: the old camera turns off and the new view's camera and icon turn on.
        Input.SetButton("zoom", false);
        Engine.Frame(Dt);
        Assert.False(old.camera2.enabled);
        Assert.True(view.camera2.enabled && view.fpIcon.enabled);
        // A second press and release turns the new view off; its clip plays once per toggle, two
        // in all.
        PressButton("zoom");
        Assert.False(view.camera2.enabled || view.fpIcon.enabled);
        Assert.Equal(new[] { view.fpsSound, view.fpsSound }, sound.played);
    }

    [Fact]
    public void ChasersCloseInWithinReachAndTrackersTurnAtTheirSpeed()
    {
        Transform player = new GameObject("Player").transform;
        // The player at (3, 0, 4) is 5 units from the origin, where the chasers start; far starts
        // at (3, 0, -4), 8 units away and beyond its walking distance of 6.
        player.position = new Vector3(3f, 0f, 4f);
        Enemy enemy = new GameObject("Enemy").AddComponent<Enemy>();
        enemy.player = player;
        Enemy1 enemy1 = new GameObject("Enemy1").AddComponent<Enemy1>();
        enemy1.player = player;
        enemy1.walkingDistance = enemy.walkingDistance = 6f;
        enemy1.smoothTime = enemy.smoothTime = 0.5f;
        Enemy far = new GameObject("Far").AddComponent<Enemy>();
        far.player = player;
        far.transform.position = new Vector3(3f, 0f, -4f);
        far.walkingDistance = 6f;
        LookAt look = new GameObject("Look").AddComponent<LookAt>();
        look.target = player;
        Pointer pointer = new GameObject("Pointer").AddComponent<Pointer>();
        pointer.target = player;
        pointer.speed = 2f;
        Transform turned = new GameObject("Turned").transform;
        turned.rotation = Quaternion.Euler(0f, 90f, 0f);
        RotateTowards rotate = new GameObject("Rotate").AddComponent<RotateTowards>();
        rotate.target = turned;
        rotate.speed = 90f;

        // One frame is enough to check each chaser's facing and first step.
        Engine.Frame(Dt);
        Vector3 toPlayer = Direction(Vector3.zero, player.position);
        Near(toPlayer, enemy.transform.forward);
        // Enemy faces the player and moves along that line, but stays under 5 units from the
        // origin, so one frame does not reach the player.
        Near(toPlayer, Direction(Vector3.zero, enemy.transform.position));
        Assert.InRange(enemy.transform.position.magnitude, 0.001f, 5f);
        // Enemy1 moves toward the player without turning, so its forward stays world forward.
        Near(Vector3.forward, enemy1.transform.forward);
        Near(toPlayer, Direction(Vector3.zero, enemy1.transform.position));
        // Out of reach, far does not move but still turns to face the player.
        Near(new Vector3(3f, 0f, -4f), far.transform.position);
        Near(Direction(far.transform.position, player.position), far.transform.forward);
        Near(toPlayer, look.transform.forward);
        // Pointer turns speed times the frame time, 2 × Dt radians, away from its starting
        // forward.
        Assert.Equal(2f * Dt, Angle(Vector3.forward, pointer.transform.forward), 0.0001);
        // RotateTowards turns toward the target's 90-degree yaw at 90 degrees per second, reaching
        // 90 × Dt after one frame.
        Assert.Equal(90f * Dt, rotate.transform.eulerAngles.y, 0.001);
    }

    [Fact]
    public void SmoothFollowSettlesBehindAndAboveItsTargetAndIdlesWithoutOne()
    {
        Transform target = new GameObject("Target").transform;
        target.position = new Vector3(1f, 2f, 3f);
        // The 90-degree yaw makes the target face positive x.
        target.rotation = Quaternion.Euler(0f, 90f, 0f);
        SmoothFollow1 follow = new GameObject("Camera").AddComponent<SmoothFollow1>();
        follow.target = target;
        SmoothFollow1 idle = new GameObject("Idle").AddComponent<SmoothFollow1>();
        idle.transform.position = new Vector3(5f, 5f, 5f);

        // Ten seconds of frames let the smoothing settle.
        RunTo(10f);
        // The settled position is distance behind the target along its facing, which lowers x by
        // distance, and height above it.
        Near(new Vector3(1f - follow.distance, 2f + follow.height, 3f), follow.transform.position);
        Near(Direction(follow.transform.position, target.position), follow.transform.forward);
        // Without a target, the idle follower neither moves nor turns.
        Near(new Vector3(5f, 5f, 5f), idle.transform.position);
        Near(Vector3.forward, idle.transform.forward);
    }

    [Fact]
    public void PickupsPlayTheirSoundAndHideThemselves()
    {
        // Both pickups react to the collider on the object named FPSController.
        Collider player = new GameObject("FPSController").AddComponent<BoxCollider>();
        GameObject pill = new GameObject("Pill");
        AudioSource pillSound = pill.AddComponent<AudioSource>();
        pill.AddComponent<MeshRenderer>();
        pill.AddComponent<BoxCollider>();
        pill.AddComponent<PickUp>().Pickup = Clip("Pickup");
        GameObject key = new GameObject("Key");
        AudioSource keySound = key.AddComponent<AudioSource>();
        key.AddComponent<MeshRenderer>();
        key.AddComponent<BoxCollider>();
        key.AddComponent<PickUpKey>().Pickup = Clip("Key");
        GameObject glow = new GameObject("Glow");
        glow.transform.parent = key.transform;
        Light light = glow.AddComponent<Light>();
        // The key pickup turns off this child's light and removes its particle system; the pill
        // has no such child.
        glow.AddComponent<ParticleSystem>();
        Engine.Frame(Dt);

        pill.SendMessage("OnTriggerEnter", player);
        key.SendMessage("OnTriggerEnter", player);
        // A frame after the messages lets Unity's end-of-frame destruction remove the particle
        // system before it is checked.
        Engine.Frame(Dt);
        Assert.Single(pillSound.played);
        Assert.False(pill.GetComponent<Renderer>().enabled || pill.GetComponent<Collider>().enabled);
        Assert.Single(keySound.played);
        Assert.False(key.GetComponent<Renderer>().enabled || key.GetComponent<Collider>().enabled || light.enabled);
        Assert.Null(glow.GetComponent<ParticleSystem>());
    }

    [Fact]
    public void InteractionsAnswerEReleasedByThePlayerOnly()
    {
        Collider player = new GameObject("Player") { tag = "Player" }.AddComponent<BoxCollider>();
        Collider other = new GameObject("Crate").AddComponent<BoxCollider>();
        GameObject radio = new GameObject("Radio");
        AudioSource radioSound = radio.AddComponent<AudioSource>();
        radio.AddComponent<PlaySoundOnInteraction>();
        GameObject door = new GameObject("Door");
        AudioSource doorSound = door.AddComponent<AudioSource>();
        door.AddComponent<DoorLocked>();
        GameObject note = new GameObject("Note");
        RawImage image = new GameObject("Image").AddComponent<RawImage>();
        image.enabled = false;
        note.AddComponent<UIAppear>().customImage = image;
        GameObject[] triggers = { radio, door, note };

        // A stay from a non-player followed by an E press does nothing on any of the three.
        foreach (GameObject t in triggers)
        {
            t.SendMessage("OnTriggerStay", other);
        }
        Press(KeyCode.E);
        Assert.Empty(radioSound.played);
        Assert.Empty(doorSound.played);
        Assert.False(image.enabled);
        // A fresh frame separates the two rounds.
        Engine.Frame(Dt);
        foreach (GameObject t in triggers)
        {
            t.SendMessage("OnTriggerStay", player);
        }
        // With the player staying, one E press plays the radio and locked-door sounds once each
        // and shows the note image.
        Press(KeyCode.E);
        Assert.Single(radioSound.played);
        Assert.Single(doorSound.played);
        Assert.True(image.enabled);
    }

    [Fact]
    public void CollisionsAndTriggersPlaySwitchAnimateCarryAndPush()
    {
        GameObject player = new GameObject("Player");
        GameObject can = new GameObject("Can");
        AudioSource canSound = can.AddComponent<AudioSource>();
        can.AddComponent<PlaySoundOnCollision>();
        GameObject wall = new GameObject("Wall");
        AudioSource wallSound = wall.AddComponent<AudioSource>();
        Renderer wallRenderer = wall.AddComponent<MeshRenderer>();
        SwitchMaterialOnCollision switcher = wall.AddComponent<SwitchMaterialOnCollision>();
        switcher.texSwitch = new Texture();
        switcher.switchSound = Clip("Switch");
        GameObject animObj = new GameObject("animObj");
        Animator animator = animObj.AddComponent<Animator>();
        TriggerAnim trigger = new GameObject("Trigger").AddComponent<TriggerAnim>();
        trigger.animObj = animObj;
        trigger.AnimToPlay = "Open";
        GameObject platform = new GameObject("Platform");
        ParentToPlatform ride = new GameObject("Ride").AddComponent<ParentToPlatform>();
        ride.player = player;
        ride.newParent = platform;
        GameObject body = new GameObject("Body");
        Rigidbody rigidbody = body.AddComponent<Rigidbody>();
        body.AddComponent<DrScript>();
        GameObject bullet = new GameObject("Bullet");
        bullet.transform.position = new Vector3(-1f, 0f, 0f);
        Engine.Frame(Dt);

        // The can plays its sound on any collision; here the collision is with the player object.
        can.SendMessage("OnCollisionEnter", new Collision(player));
        Assert.Single(canSound.played);
        // The first trigger switches the texture and plays the sound; after the texture is
        // cleared, a second trigger sets it again without playing a second time.
        wall.SendMessage("OnTriggerEnter");
        wallRenderer.material.mainTexture = null;
        wall.SendMessage("OnTriggerEnter");
        Assert.Equal(switcher.texSwitch, wallRenderer.material.mainTexture);
        Assert.Single(wallSound.played);
        // A collider entering the trigger puts the animator into the named state.
        trigger.gameObject.SendMessage("OnTriggerEnter", player.AddComponent<BoxCollider>());
        Assert.Equal("Open", animator.state);
        // While the player is parented, moving the platform to x 2 carries the player from (0, 1,
        // 0) to (2, 1, 0); the exit message unparents it.
        player.transform.position = new Vector3(0f, 1f, 0f);
        ride.gameObject.SendMessage("OnTriggerEnter");
        platform.transform.position = new Vector3(2f, 0f, 0f);
        Near(new Vector3(2f, 1f, 0f), player.transform.position);
        ride.gameObject.SendMessage("OnTriggerExit");
        Assert.Null(player.transform.parent);
        // A bullet arriving from negative x pushes the body only along positive x, away from the
        // bullet.
        body.SendMessage("OnCollisionEnter", new Collision(bullet));
        Assert.True(rigidbody.velocity.x > 0f);
        Near(Vector3.zero, new Vector3(0f, rigidbody.velocity.y, rigidbody.velocity.z));
    }

    [Fact]
    public void PillsTurnTheLevelDarkAndFlashWhite()
    {
        DrugPickup pills = new GameObject("Pills").AddComponent<DrugPickup>();
        pills.cam = new GameObject("Cam").AddComponent<Camera>();
        pills.fpsCam = new GameObject("FpsCam").AddComponent<Camera>();
        pills.MainCam = new GameObject("MainCam").AddComponent<Camera>();
        pills.bgMusic = new GameObject("Music").AddComponent<AudioSource>();
        pills.whiteFlash = new GameObject("Flash");
        pills.dirLight = new GameObject("Sun").AddComponent<Light>();
        pills.redLight = new GameObject("Red").AddComponent<Light>();
        pills.redLight.enabled = false;
        pills.cloud = new GameObject("Cloud");
        pills.cloud.AddComponent<MeshRenderer>();
        pills.blackCloud = new Texture();
        // hidden holds the objects the pickup deactivates and shown holds those it activates;
        // shown starts inactive so the change can be seen.
        GameObject[] hidden = { pills.movingPlatform = new GameObject("Platform"), pills.disappearingFloor = new GameObject("Floor"), pills.fakePills = new GameObject("Fake") };
        GameObject[] shown = { pills.heartBeat = new GameObject("Heart"), pills.distortionPlane = new GameObject("Plane"), pills.distortionPlanefps = new GameObject("PlaneFps") };
        foreach (GameObject o in shown)
        {
            o.SetActive(false);
        }
        // Fog on and a white ambient color are set first, so turning fog off and the ambient to
        // black can be seen.
        RenderSettings.fog = true;
        RenderSettings.ambientSkyColor = Color.white;

        // The trigger darkens everything at once: black camera backgrounds and the black cloud
        // texture, music, sun and fog off, and the red light on.
        pills.gameObject.SendMessage("OnTriggerEnter");
        Assert.All(new[] { pills.cam, pills.fpsCam, pills.MainCam }, c => Assert.Equal(Color.black, c.backgroundColor));
        Assert.Equal(pills.blackCloud, pills.cloud.GetComponent<Renderer>().material.mainTexture);
        Assert.False(pills.bgMusic.enabled || pills.dirLight.enabled || RenderSettings.fog);
        Assert.True(pills.redLight.enabled);
        Assert.Equal(Color.black, RenderSettings.ambientSkyColor);
        Assert.All(hidden, o => Assert.False(o.activeSelf));
        Assert.All(shown, o => Assert.True(o.activeSelf));
        Assert.True(pills.whiteFlash.activeSelf);
        // The white flash blinks: on at first, off at 0.125 s, on at 0.1875 s and off again at
        // 0.3125 s.
        RunTo(0.125f);
        Assert.False(pills.whiteFlash.activeSelf);
        RunTo(0.1875f);
        Assert.True(pills.whiteFlash.activeSelf);
        RunTo(0.3125f);
        Assert.False(pills.whiteFlash.activeSelf);
    }

    [Fact]
    public void FlashesFlickersAndScrollsFollowTheirTimes()
    {
        // With 0.5 s between toggles, the flash is on at 0.25 s and off at 0.75 s.
        FlashScreen flash = new GameObject("FlashScreen").AddComponent<FlashScreen>();
        flash.whiteFlash = new GameObject("White");
        flash.timeBetween = 0.5f;
        GameObject screen = new GameObject("Screen");
        AudioSource screenSound = screen.AddComponent<AudioSource>();
        Renderer screenRenderer = screen.AddComponent<MeshRenderer>();
        TextureFlicker textures = screen.AddComponent<TextureFlicker>();
        textures.baseTex = new Texture();
        textures.tex2 = new Texture();
        // The screen shows no texture before its 1 s wait, the base texture at 1.25 s and tex2 at
        // 1.75 s, with its sound playing on each of those two swaps.
        textures.timeBeforeFlash = 1f;
        textures.timeBetween = 0.5f;
        Renderer scaled = new GameObject("Scaled").AddComponent<MeshRenderer>();
        scaled.gameObject.AddComponent<ScrollTex>();
        Renderer unscaled = new GameObject("Unscaled").AddComponent<MeshRenderer>();
        unscaled.gameObject.AddComponent<ScrollTex1>();

        RunTo(0.25f);
        Assert.True(flash.whiteFlash.activeSelf);
        Assert.Null(screenRenderer.material.mainTexture);
        RunTo(0.75f);
        Assert.False(flash.whiteFlash.activeSelf);
        RunTo(1.25f);
        Assert.Equal(textures.baseTex, screenRenderer.material.mainTexture);
        RunTo(1.75f);
        Assert.Equal(textures.tex2, screenRenderer.material.mainTexture);
        Assert.Equal(2, screenSound.played.Count);

        Light light = new GameObject("Light").AddComponent<Light>();
        FlickeringLight flicker = light.gameObject.AddComponent<FlickeringLight>();
        flicker.minWaitTime = 1f;
        flicker.maxWaitTime = 2f;
        // The list starts with the next frame's time, so the gap from start to the first switch is
        // checked as well.
        List<float> toggles = new List<float> { Time.time + Dt };
        bool on = light.enabled;
        while (Time.time < 20f)
        {
            Engine.Frame(Dt);
            if (light.enabled != on)
            {
                on = light.enabled;
                toggles.Add(Time.time);
            }
        }
        Assert.True(toggles.Count > 9);
        for (int i = 1; i < toggles.Count; i++)
        {
            // Each gap lies between the minimum and maximum wait plus one frame of stepping slack;
            // more than nine toggles in about 20 s shows the flicker keeps going.
            Assert.InRange(toggles[i] - toggles[i - 1], 1f, 2f + Dt);
        }

        // At time scale 0, scaled time stops just past 20 s while RunTo carries on to 25 s;
        // ScrollTex's x offset follows half of scaled time, and ScrollTex1's y offset reaches 25 ×
        // 0.5 = 12.5.
        Time.timeScale = 0f;
        RunTo(25f);
        Assert.Equal(Time.time * 0.5f, scaled.material.mainTextureOffset.x, 0.0001);
        Assert.Equal(25f * 0.5f, unscaled.material.mainTextureOffset.y, 0.0001);
        Assert.True(Time.time < 20.1f);
    }

    [Fact]
    public void WaveMovesVerticesFromTheirBaseHeights()
    {
        Mesh mesh = new Mesh();
        Vector3[] bases = { new Vector3(0f, 0f, 0f), new Vector3(1f, 0f, 0f), new Vector3(0f, 0.5f, 1f) };
        mesh.vertices = bases;
        mesh.triangles = new[] { 0, 1, 2 };
        GameObject sea = new GameObject("Sea");
        sea.AddComponent<MeshFilter>().mesh = mesh;
        sea.AddComponent<WaveGen>();

        // After 3 s each vertex keeps its x and z, and its y is recomputed from its base height:
        // base y, plus 0.1 times a sine of time plus all three coordinates, plus a Perlin noise
        // term.
        RunTo(3f);
        Vector3[] moved = mesh.vertices;
        for (int i = 0; i < bases.Length; i++)
        {
            Vector3 b = bases[i];
            float y = b.y + Mathf.Sin(Time.time + b.x + b.y + b.z) * 0.1f + Mathf.PerlinNoise(b.x + 1f, b.y + Mathf.Sin(Time.time * 0.1f));
            Near(new Vector3(b.x, y, b.z), moved[i]);
        }
    }

    [Fact]
    public void SplitMeshMakesAPushedBodyPerTriangleAndDestroysOnlyWhenAsked()
    {
        // Both quads split into two triangles; only the one passed true destroys its source
        // object.
        TriangleExplosion kept = Quad("Kept");
        TriangleExplosion gone = Quad("Gone");
        kept.StartCoroutine(kept.SplitMesh(false));
        gone.StartCoroutine(gone.SplitMesh(true));
        // Two frames pass so the split and the destroy requested with true have both taken effect.
        Engine.Frame(Dt);
        Engine.Frame(Dt);

        Assert.True(kept);
        Assert.False(kept.GetComponent<Renderer>().enabled || kept.GetComponent<Collider>().enabled);
        Assert.False(gone);
        // Pieces are named by triangle index; the second piece has been pushed and holds exactly
        // one triangle's three vertices.
        GameObject piece = GameObject.Find("Triangle 1");
        Assert.True(piece.GetComponent<Rigidbody>().velocity.magnitude > 0f);
        Assert.Equal(3, piece.GetComponent<MeshFilter>().mesh.vertices.Length);
        // By 10.1 s, no piece named Triangle 0 or Triangle 1 remains.
        RunTo(10.1f);
        Assert.Null(GameObject.Find("Triangle 0"));
        Assert.Null(GameObject.Find("Triangle 1"));
    }

    static TriangleExplosion Quad(string name)
    {
        Mesh mesh = new Mesh();
        // A unit square in the xy plane, split along the diagonal from vertex 0 to vertex 2 into
        // two triangles.
        mesh.vertices = new[] { new Vector3(0f, 0f, 0f), new Vector3(0f, 1f, 0f), new Vector3(1f, 1f, 0f), new Vector3(1f, 0f, 0f) };
        mesh.uv = new Vector2[4];
        mesh.triangles = new[] { 0, 1, 2, 0, 2, 3 };
        mesh.RecalculateNormals();
        GameObject o = new GameObject(name);
        o.AddComponent<MeshFilter>().mesh = mesh;
        o.AddComponent<MeshRenderer>();
        o.AddComponent<BoxCollider>();
        return o.AddComponent<TriangleExplosion>();
    }

    [Fact]
    public void SettingsHideTheCursorSetTheResolutionCapTheFrameRateAndSlowTime()
    {
        GameObject settings = new GameObject("Settings");
        // Each limiter sets the target frame rate as soon as it is added, 20 and then 30, so the
        // later one wins.
        settings.AddComponent<fpslimiter>();
        Assert.Equal(20, Application.targetFrameRate);
        settings.AddComponent<fpslimiter30>();
        Assert.Equal(30, Application.targetFrameRate);
        settings.AddComponent<ForceCursor>();
        settings.AddComponent<ForceResolution>();
        SlowMo slow = settings.AddComponent<SlowMo>();
        slow.timeSpeed = 0.5f;

        // After one frame the cursor is hidden, the screen is 640 by 480 fullscreen and time runs
        // at timeSpeed.
        Engine.Frame(Dt);
        Assert.False(Cursor.visible);
        Assert.True(Screen.width == 640 && Screen.height == 480 && Screen.fullScreen);
        Assert.Equal(0.5f, Time.timeScale);
        // Showing the cursor again and lowering timeSpeed are both overridden or followed by the
        // next frame, so these settings are applied every frame.
        Cursor.visible = true;
        slow.timeSpeed = 0.25f;
        Engine.Frame(Dt);
        Assert.False(Cursor.visible);
        Assert.Equal(0.25f, Time.timeScale);
    }
}
