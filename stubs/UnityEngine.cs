// A plain stand-in for the Unity engine: what src/ calls, and what starting the scripts needs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
    public GameObject gameObject = new();
    readonly PriorityQueue<IEnumerator, float> running = new();
    float time;

    // Runs to the next yield; PassTime resumes it once its wait is over.
    public void StartCoroutine(IEnumerator routine)
    {
        // Time advances only through PassTime, not per frame as in Unity.
        if (routine.MoveNext()) running.Enqueue(routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0));
    }

    public void PassTime(float seconds)
    {
        var end = time + seconds;
        while (running.TryPeek(out _, out var wake) && wake <= end)
        {
            time = wake;
            StartCoroutine(running.Dequeue());
        }
        time = end;
    }

    /// <summary>
    /// Finds only non-public methods, while Unity's SendMessage also calls public ones.
    /// </summary>
    public void SendMessage(string methodName) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class GameObject
{
    public string name;
    public bool activeSelf = true;
    public void SetActive(bool value) => activeSelf = value;
}

public struct Vector2 { public float x, y; }

public class SerializeFieldAttribute : Attribute { }

public record WaitForSeconds(float seconds);

public enum KeyCode { Escape }

public static class Random
{
    static readonly System.Random random = new();
    public static int Range(int min, int max) => random.Next(min, max);
    public static float Range(float min, float max) => min + (max - min) * random.NextSingle();
}

public static class Input
{
    public static KeyCode? keyUp;
    public static bool GetKeyUp(KeyCode key) => keyUp == key;
}

public static class Application
{
    public static bool quitCalled;
    public static void Quit() => quitCalled = true;
}
