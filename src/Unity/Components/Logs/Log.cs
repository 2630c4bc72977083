/*
 * Sends a debug message to the engine's log output.
 */
namespace Unity.Components.Logs {
public class Log
{
    public static void Debug(string message){
        UnityEngine.Debug.Log(message);
    }
}
}
