// Plays the Unity engine's part: builds the scene in code, sends the scripts' messages each frame and
// moves the player's body by its velocity.
using System;
using System.Reflection;
using UnityEngine;
using XboxCtrlrInput;

public static class Program
{
    /// <summary>
    /// Calls a lifecycle method by name through reflection, as the engine would. Only non-public
    /// instance methods are found, so for a public or absent method GetMethod returns null and
    /// Invoke throws a NullReferenceException.
    /// </summary>
    public static void Send(MonoBehaviour script, string message)
    {
        script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
    }

    /// <summary>
    /// Makes an empty object placed at (x, y). BuildScene gives these to the controller as its
    /// limit markers.
    /// </summary>
    static Transform Marker(float x, float y)
    {
        Transform marker = new GameObject().transform;
        marker.position = new Vector3(x, y, 0.0f);
        return marker;
    }

    public static TopDownControler BuildScene()
    {
        Scrolling scrolling = new GameObject().AddComponent<Scrolling>();
        GameObject player = new GameObject();
        // Frame reads this body's velocity. Without the body, GetComponent gives null and Frame
        // throws.
        player.AddComponent<Rigidbody2D>();
        TopDownControler controler = player.AddComponent<TopDownControler>();
        controler.m_PlayerDisplayAnimator = player.AddComponent<Animator>();
        controler.m_MinX = Marker(-5.0f, 0.0f);
        controler.m_MaxX = Marker(5.0f, 0.0f);
        controler.m_MinY = Marker(0.0f, -3.0f);
        controler.m_MaxY = Marker(0.0f, 3.0f);
        // Awake goes to Scrolling before the controller, so Scrolling.INSTANCE already points at
        // this level when the controller wakes.
        Send(scrolling, "Awake");
        Send(controler, "Awake");
        return controler;
    }

    public static void Frame(TopDownControler player)
    {
        Send(player, "FixedUpdate");
        Send(Scrolling.INSTANCE, "Update");
        // No physics runs, so the position is moved here. With velocity.x 5 and deltaTime 0.02,
        // the player moves 0.1 per frame.
        Vector2 velocity = player.GetComponent<Rigidbody2D>().velocity;
        Vector3 pos = player.transform.position;
        pos.x += velocity.x * Time.deltaTime;
        pos.y += velocity.y * Time.deltaTime;
        player.transform.position = pos;
    }

    public static void Main()
    {
        TopDownControler player = BuildScene();
        // Start is sent only after the scene is built. Until then Scrolling.Update returns early
        // and the level stays put.
        Send(Scrolling.INSTANCE, "Start");
        foreach (float stick in new[] { 1.0f, 0.0f, -1.0f })
        {
            XCI.axes[(int)XboxAxis.LeftStickX] = stick;
            // Each stick value is held for 200 frames, which is 4 seconds at the fixed 0.02 step.
            for (int frame = 0; frame < 200; frame++)
                Frame(player);
            Console.WriteLine($"stick {stick}: player x {player.transform.position.x:0.00}, level x {Scrolling.INSTANCE.transform.position.x:0.00}");
        }

        UpdateJauge jauge = new GameObject().AddComponent<UpdateJauge>();
        jauge.m_Jauge = new GameObject();
        // The test expects this call to change only the Y scale, leaving X and Z at 1.
        jauge.SetJaugeScale(0.5f);
        Console.WriteLine($"gauge Y scale {jauge.m_Jauge.transform.localScale.y}");
    }
}
