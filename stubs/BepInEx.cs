// Stand-in for the mod loader (namespaces BepInEx and BepInEx.Logging): the plug-in attribute, the
// plug-in base class with its log source, and the plug-in folder, which the host sets.
using System;
using System.Reflection;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version) { this.Name = Name; }
        public string Name { get; private set; }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        /// <summary>
        /// The log source is named after the plug-in's attribute.
        /// </summary>
        protected BaseUnityPlugin()
        {
            BepInPlugin info = GetType().GetCustomAttribute<BepInPlugin>();
            Logger = new ManualLogSource(info != null ? info.Name : GetType().Name);
        }
        protected ManualLogSource Logger { get; private set; }
    }

    public static class Paths
    {
        public static string PluginPath { get; set; }
    }
}

namespace BepInEx.Logging
{
    public sealed class ManualLogSource
    {
        private readonly string sourceName;
        public ManualLogSource(string sourceName) { this.sourceName = sourceName; }

        public void LogInfo(object data) { Log("Info", data); }
        public void LogWarning(object data) { Log("Warning", data); }
        public void LogError(object data) { Log("Error", data); }
        /// <summary>
        /// Each line goes to the console as it comes, with its level and source.
        /// </summary>
        private void Log(string level, object data) { Console.WriteLine("[" + level.PadRight(7) + ":" + sourceName + "] " + data); }
    }
}
