/*
 * Reports a Unity version of 0.0 through the uScriptIUnityVersion interface.
 */
using UnityEngine;

public class uScriptUnityVersion : uScriptIUnityVersion
{
    public float Version { get { return 0.0f; } }
}
