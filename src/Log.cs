/*
 * Wraps the engine's console: Debug and Info both log at normal level, while Warning and Error log
 * at their own levels.
 */
using UnityEngine;

/// <summary>
/// The program's log: every level goes to the engine's console.
/// </summary>
public static class Log
{
    public static void Debug(object message)
    {
        UnityEngine.Debug.Log(message);
    }

    public static void Info(object message)
    {
        UnityEngine.Debug.Log(message);
    }

    /// <summary>
    /// Puts the module name first in brackets: a module X logs as "[X] text".
    /// </summary>
    public static void Info(object message, ModuleType module)
    {
        UnityEngine.Debug.Log("[" + module + "] " + message);
    }

    public static void Warning(object message)
    {
        UnityEngine.Debug.LogWarning(message);
    }

    public static void Error(object message)
    {
        UnityEngine.Debug.LogError(message);
    }
}
