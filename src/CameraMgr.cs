using UnityEngine;

public class CameraMgr
{
    public static readonly CameraMgr Instance = new CameraMgr();

    /// <summary>
    /// The Camera on the scene's object with this tag, or null when there is none.
    /// </summary>
    public Camera GetCameraByTag(string tag)
    {
        GameObject cameraObject = GameObject.FindWithTag(tag);
        return null != cameraObject ? cameraObject.GetComponent<Camera>() : null;
    }
}
