using System;
using UnityEngine;

/// <summary>
/// A module that items are dropped on. Its events carry an InterActionModuleInfo: the module's
/// values and the item as Asset.
/// </summary>
public interface IInteractionModul
{
    public class InterActionModuleInfo : EventArgs
    {
        public GameObject Asset { get; set; }
        public string ModuleType { get; set; }
        public string DirectionType { get; set; }
        public string ObjectConsitency { get; set; }
        public string ObjectState { get; set; }
        public string ObjectType { get; set; }
    }
}
