// Replaces the uScript runtime: the node attributes, the bases of graphs and nodes, the master
// component that holds the editor's breakpoints and watched values, and uScriptDebug.
using System;
using System.Collections.Generic;
using UnityEngine;

public class FriendlyNameAttribute : Attribute
{
    public FriendlyNameAttribute(string name) : this(name, string.Empty) { }

    public FriendlyNameAttribute(string name, string description) { }
}

public class NodePathAttribute : Attribute
{
    public NodePathAttribute(string path) { }
}

public class NodeCopyrightAttribute : Attribute
{
    public NodeCopyrightAttribute(string copyright) { }
}

public class NodeToolTipAttribute : Attribute
{
    public NodeToolTipAttribute(string toolTip) { }
}

public class NodeAuthorAttribute : Attribute
{
    public NodeAuthorAttribute(string author, string url) { }
}

public class NodeHelpAttribute : Attribute
{
    public NodeHelpAttribute(string url) { }
}

public class NodeAutoAssignMasterInstanceAttribute : Attribute
{
    public NodeAutoAssignMasterInstanceAttribute(bool autoAssign) { }
}

public class SocketStateAttribute : Attribute
{
    public SocketStateAttribute(bool visible, bool locked) { }
}

public class DrivenAttribute : Attribute
{
}

/// <summary>
/// The base of the graphs and the nodes; the parent is the object that owns the graph.
/// </summary>
public class uScriptLogic
{
    protected GameObject m_Parent;

    public virtual void SetParent(GameObject g)
    {
        m_Parent = g;
    }
}

public class uScriptCode : MonoBehaviour
{
}

public class uScriptEvent : MonoBehaviour
{
}

public class uScript_GUI : MonoBehaviour
{
}

public interface uScriptIUnityVersion
{
    float Version { get; }
}

/// <summary>
/// The one master object of a uScript scene: the editor sets breakpoints on node guids here, and
/// the graphs report the values of their nodes to it.
/// </summary>
public class uScript_MasterComponent : MonoBehaviour
{
    public static string Version { get { return "1.CMR"; } }

    public static uScript_MasterComponent LatestMasterComponent { get; private set; }

    public readonly HashSet<string> Breakpoints = new HashSet<string>();

    public readonly Dictionary<string, object> NodeValues = new Dictionary<string, object>();

    public string CurrentBreakpoint = string.Empty;

    private void Awake()
    {
        LatestMasterComponent = this;
    }

    public bool HasBreakpoint(string guid)
    {
        return Breakpoints.Contains(guid);
    }

    public void UpdateNodeValue(string key, object value)
    {
        NodeValues[key] = value;
    }
}

public static class uScriptDebug
{
    public enum Type
    {
        Message,
        Warning,
        Error
    }

    public static void Log(string message, Type type)
    {
        Debug.Log("uScript " + type + ": " + message);
    }
}
