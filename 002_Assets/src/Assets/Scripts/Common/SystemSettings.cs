/*
 * Returns the app version string reported by UnityToAndroid.GetVersion.
 */
using UnityEngine;

public class SystemSettings
{
    public SystemSettings() {
    }

    public static string getVersion()
    {
        return UnityToAndroid.GetVersion();

    }
}
