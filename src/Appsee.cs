/*
 * Supplies the Appsee call surface as empty static bodies, so callers compile and run while
 * nothing is recorded, paused or uploaded.
 */
using System.Collections.Generic;

public class Appsee
{
    public static void Stop()
    {
    }

    public static void StopAndUpload()
    {
    }

    public static void Pause()
    {
    }

    public static void Resume()
    {
    }

    /// <summary>
    /// Both AddEvent overloads ignore their arguments, so null names or properties cause no error
    /// here.
    /// </summary>
    public static void AddEvent(string eventName)
    {
    }

    public static void AddEvent(string eventName, IDictionary<string,object> properties)
    {
    }

    public static void StartScreen(string screenName)
    {
    }

    public static void SetUserID(string userID)
    {
    }

    public static void SetLocation(double latitude, double longitude)
    {
    }

    public static void SetLocationDescription(string description)
    {
    }
}
