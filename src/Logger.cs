/*
 * Shows the last five Unity log messages, each prefixed with Time.time, in a 140-pixel strip along
 * the bottom of the screen. The handler is registered while the component is enabled and cleared
 * when it is disabled.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class Logger : MonoBehaviour
{
    private static Queue<String> queue = new Queue<string>(6);

    void OnEnable()
    {
        Application.RegisterLogCallback(HandleLog);
    }
    void OnDisable()
    {
        Application.RegisterLogCallback(null);
    }
    void OnGUI()
    {
        GUILayout.BeginArea(new Rect(0, Screen.height - 140, Screen.width, 140));
        foreach (String message in queue)
        {
            GUILayout.Label(message);
        }
        GUILayout.EndArea();
    }
    void HandleLog(string message, string stackTrace, LogType type)
    {
        queue.Enqueue(Time.time + " - " + message);
        // Trims after enqueuing, so a sixth message briefly makes six before the oldest one is
        // dropped.
        if (queue.Count > 5)
            queue.Dequeue();
    }
}
