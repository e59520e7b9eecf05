// Plain stand-in for the mod loader (BepInEx).
using System;
using UnityEngine;

namespace BepInEx
{
	public class BaseUnityPlugin : MonoBehaviour
	{
	}
	public class BepInPlugin : Attribute
	{
		/// <summary>
		/// Arguments are dropped; BepInEx keeps them as properties.
		/// </summary>
		public BepInPlugin(string GUID, string Name, string Version)
		{
		}
	}
	public class BepInDependency : Attribute
	{
		public enum DependencyFlags { HardDependency }
		public BepInDependency(string DependencyGUID, DependencyFlags Flags)
		{
		}
	}
}
