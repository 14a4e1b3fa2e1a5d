/*
 * Sets a GameObject and every descendant active or inactive by recursing through child transforms.
 */
using UnityEngine;



public static class XBUtils
{
    public static void SetActiveRecursively(GameObject rootObject, bool active)
    {
        rootObject.SetActive(active);
        foreach (Transform childTransform in rootObject.transform)
        {
            SetActiveRecursively(childTransform.gameObject, active);
        }

    }
}
