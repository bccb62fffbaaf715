using UnityEngine;

/// <summary>
/// What a player does: keys, walking into and out of triggers, and finding what a scene holds.
/// </summary>
public static class Play
{
    public static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    /// <summary>
    /// Taps the key for one frame.
    /// </summary>
    public static void Press(KeyCode key)
    {
        Input.SetKey(key, true);
        Engine.Frame();
        Input.SetKey(key, false);
    }

    public static void Enter(string name)
    {
        GameObject.Find(name).SendMessage("OnTriggerEnter2D", Find<Collider2D>("Player"));
    }

    public static void Leave(string name)
    {
        GameObject.Find(name).SendMessage("OnTriggerExit2D", Find<Collider2D>("Player"));
    }

    /// <summary>
    /// Holds the axis at the value for the given time, then lets it go.
    /// </summary>
    public static void Walk(string axis, float value, float seconds)
    {
        Input.SetAxis(axis, value);
        Engine.Run(seconds);
        Input.SetAxis(axis, 0f);
    }
}
