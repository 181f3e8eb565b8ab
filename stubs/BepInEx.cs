// Stand-in for BepInEx, the plug-in loader: the base class and attribute a plug-in class needs.
// Loading a plug-in is the host's part: it adds the class to a GameObject, which runs its Awake.
using System;
using UnityEngine;

namespace BepInEx
{
    public abstract class BaseUnityPlugin : MonoBehaviour
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
        }
    }
}
