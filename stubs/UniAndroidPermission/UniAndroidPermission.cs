// Stand-in for the UniAndroidPermission plug-in: the stand-in phone grants every permission asked for.
using System;
using System.Collections.Generic;

public enum AndroidPermission
{
    ACCESS_FINE_LOCATION,
    WRITE_EXTERNAL_STORAGE
}

public class UniAndroidPermission
{
    public static List<AndroidPermission> Granted = new List<AndroidPermission>();

    public static bool IsPermitted(AndroidPermission permission)
    {
        return Granted.Contains(permission);
    }

    public static void RequestPermission(AndroidPermission permission, Action onAllow, Action onDeny)
    {
        Granted.Add(permission);
        Console.WriteLine("permission " + permission + " granted");
        onAllow();
    }
}
