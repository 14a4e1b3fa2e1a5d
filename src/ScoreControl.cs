using System;
using UnityEngine;

/// <summary>
/// The score. When a star is reached the game raises OnStarCompleted with that star's sprite and
/// animation root.
/// </summary>
public class ScoreControl : MonoBehaviour
{
    public delegate void uScriptEventHandler(object sender, StarCompletedInfo args);

    public event uScriptEventHandler OnStarCompleted;

    public void RaiseOnStarCompleted(GameObject nextStarSprite, GameObject nextStarAnimationRoot)
    {
        if (OnStarCompleted != null)
            OnStarCompleted(this, new StarCompletedInfo { NextStarSprite = nextStarSprite, NextStarAnimationRoot = nextStarAnimationRoot });
    }

    public class StarCompletedInfo : EventArgs
    {
        public GameObject NextStarSprite { get; set; }
        public GameObject NextStarAnimationRoot { get; set; }
    }
}
