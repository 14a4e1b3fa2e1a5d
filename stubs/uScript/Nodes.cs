// Replaces the uScript runtime's action and condition nodes that the graphs use: set string,
// string contains, has animation, play animation, get children by name, toggle and delay.
using System;
using System.Collections.Generic;
using UnityEngine;

public class uScriptAct_SetString : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(string Value, bool ToUpperCase, bool ToLowerCase, bool TrimWhitespace, out string Target)
    {
        Target = Value;
        if (ToUpperCase)
            Target = Target.ToUpper();
        if (ToLowerCase)
            Target = Target.ToLower();
        if (TrimWhitespace)
            Target = Target.Trim();
    }
}

public class uScriptCon_StringContains : uScriptLogic
{
    public bool True { get; private set; }

    public bool False { get { return !True; } }

    public void In(string Target, string Value)
    {
        True = Target != null && Target.Contains(Value);
    }
}

public class uScriptCon_HasAnimation : uScriptLogic
{
    public bool True { get; private set; }

    public bool False { get { return !True; } }

    public void In(GameObject Target, string Animation)
    {
        UnityEngine.Animation animation = Target == null ? null : Target.GetComponent<UnityEngine.Animation>();
        True = animation != null && animation[Animation] != null;
    }
}

public class uScriptAct_PlayAnimation : uScriptLogic
{
    public delegate void uScriptEventHandler(object sender, EventArgs args);

    public event uScriptEventHandler Finished;

    private GameObject[] m_Targets;
    private string m_Animation;

    public void In(GameObject[] Target, string Animation, float SpeedFactor, WrapMode AnimWrapMode, bool StopOtherAnimations)
    {
        m_Targets = Target;
        m_Animation = Animation;
        foreach (GameObject target in Target)
        {
            UnityEngine.Animation animation = target == null ? null : target.GetComponent<UnityEngine.Animation>();
            if (animation == null || animation[Animation] == null)
                continue;
            if (StopOtherAnimations)
                animation.Stop();
            animation[Animation].speed = SpeedFactor;
            animation[Animation].wrapMode = AnimWrapMode;
            animation.Play(Animation);
        }
    }

    /// <summary>
    /// Called by the graph each frame: raises Finished once, when no target plays the clip any more.
    /// </summary>
    public void Update()
    {
        if (m_Targets == null)
            return;
        foreach (GameObject target in m_Targets)
        {
            UnityEngine.Animation animation = target == null ? null : target.GetComponent<UnityEngine.Animation>();
            if (animation != null && animation.IsPlaying(m_Animation))
                return;
        }
        m_Targets = null;
        if (Finished != null)
            Finished(this, new EventArgs());
    }
}

public class uScriptAct_GetChildrenByName : uScriptLogic
{
    public enum SearchType
    {
        Includes
    }

    public bool ChildrenFound { get; private set; }

    public bool ChildrenNotFound { get { return !ChildrenFound; } }

    public void In(GameObject Target, string Name, SearchType SearchMethod, bool recursive, out GameObject FirstChild, out GameObject[] Children, out int ChildrenCount)
    {
        List<GameObject> found = new List<GameObject>();
        if (Target != null)
            Collect(Target.transform, Name, recursive, found);
        FirstChild = found.Count > 0 ? found[0] : null;
        Children = found.ToArray();
        ChildrenCount = found.Count;
        ChildrenFound = found.Count > 0;
    }

    private static void Collect(Transform parent, string name, bool recursive, List<GameObject> found)
    {
        foreach (Transform child in parent)
        {
            if (child.gameObject.name.Contains(name))
                found.Add(child.gameObject);
            if (recursive)
                Collect(child, name, recursive, found);
        }
    }
}

public class uScriptAct_Toggle : uScriptLogic
{
    public event EventHandler OnOut;
    public event EventHandler OffOut;
    public event EventHandler ToggleOut;

    public void TurnOn(GameObject[] Target, bool IgnoreChildren)
    {
        Set(Target, IgnoreChildren, go => true);
        if (OnOut != null)
            OnOut(this, new EventArgs());
    }

    public void TurnOff(GameObject[] Target, bool IgnoreChildren)
    {
        Set(Target, IgnoreChildren, go => false);
        if (OffOut != null)
            OffOut(this, new EventArgs());
    }

    public void Toggle(GameObject[] Target, bool IgnoreChildren)
    {
        Set(Target, IgnoreChildren, go => !go.activeSelf);
        if (ToggleOut != null)
            ToggleOut(this, new EventArgs());
    }

    private static void Set(IEnumerable<GameObject> targets, bool ignoreChildren, Func<GameObject, bool> state)
    {
        foreach (GameObject target in targets)
        {
            if (target == null)
                continue;
            target.SetActive(state(target));
            if (!ignoreChildren)
            {
                List<GameObject> children = new List<GameObject>();
                foreach (Transform child in target.transform)
                    children.Add(child.gameObject);
                Set(children, false, state);
            }
        }
    }
}

/// <summary>
/// Waits a number of seconds of game time. In starts the wait; the graph polls DrivenDelay each
/// frame while it returns true.
/// </summary>
public class uScriptAct_Delay : uScriptLogic
{
    private bool m_Waiting;
    private float m_TimeLeft;
    private float m_Started;

    public bool AfterDelay { get; private set; }

    public void In(float Duration)
    {
        m_TimeLeft = Duration;
        m_Waiting = Duration > 0;
        AfterDelay = !m_Waiting;
        m_Started = Time.time;
    }

    public bool DrivenDelay()
    {
        AfterDelay = false;
        if (!m_Waiting)
            return false;
        // Only the time of frames after the one In ran in counts.
        if (Time.time > m_Started)
            m_TimeLeft -= Time.deltaTime;
        if (m_TimeLeft <= 0)
        {
            m_Waiting = false;
            AfterDelay = true;
        }
        return true;
    }
}
