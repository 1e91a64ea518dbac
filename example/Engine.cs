using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the game's scripts: builds a scene's objects, sets their fields as the
/// scene file would, and sends the engine's messages.
/// </summary>
public static class Engine
{
    /// <summary>
    /// A script on an object of its own, with its scene fields set: each GameObject field gets an
    /// object that starts off, each component field an object of its own holding one, with the extra
    /// colliders off and the buttons locked.
    /// </summary>
    public static T Spawn<T>(string name) where T : Component, new()
    {
        T script = new GameObject(name).AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.FieldType == typeof(GameObject))
            {
                GameObject part = new GameObject(field.Name);
                part.SetActive(false);
                field.SetValue(script, part);
            }
            else if (field.FieldType == typeof(Sprite))
            {
                field.SetValue(script, new Sprite());
            }
            else if (typeof(Component).IsAssignableFrom(field.FieldType))
            {
                Component part = new GameObject(field.Name).AddComponent(field.FieldType);
                if (part is Collider collider)
                {
                    collider.enabled = false;
                }
                if (part is Button button)
                {
                    button.interactable = false;
                    button.image = button.gameObject.AddComponent<Image>();
                }
                field.SetValue(script, part);
            }
        }
        return script;
    }

    public static void Send(string message, params Component[] scripts)
    {
        foreach (Component script in scripts)
        {
            script.gameObject.SendMessage(message);
        }
    }

    /// <summary>
    /// A scene's start: Awake to each script, then OnLevelWasLoaded when a level load brought the
    /// scene (the first scene gets none), then Start.
    /// </summary>
    public static void Load(string level, params Component[] scripts)
    {
        if (level != null)
        {
            Application.LoadLevel(level);
        }
        Send("Awake", scripts);
        if (level != null)
        {
            Send("OnLevelWasLoaded", scripts);
        }
        Send("Start", scripts);
    }

    /// <summary>
    /// Moves scaled time on by frames of seconds each, sending Update every frame.
    /// </summary>
    public static void Frames(int count, float seconds, params Component[] scripts)
    {
        for (int frame = 0; frame < count; frame++)
        {
            Time.smoothDeltaTime = seconds;
            Time.time += seconds * Time.timeScale;
            Send("Update", scripts);
        }
    }

    /// <summary>
    /// An object tagged tag enters the script's trigger.
    /// </summary>
    public static void Enter(Component script, string tag)
    {
        GameObject other = new GameObject(tag) { tag = tag };
        script.gameObject.SendMessage("OnTriggerEnter", other.AddComponent<BoxCollider>());
    }
}
