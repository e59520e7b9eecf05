// Plain stand-in for the engine (UnityEngine).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}
	public class Component : Object
	{
		public GameObject gameObject;
	}
	public class MonoBehaviour : Component
	{
	}
	public class Renderer : Component
	{
	}
	public class Material : Object
	{
	}
	public class Mesh : Object
	{
	}
	public class Sprite : Object
	{
	}
	public struct Color
	{
		public static Color red;
	}
	public class GameObject : Object
	{
		List<Component> components = new List<Component>();
		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			// Only a non-public Awake runs here; Unity calls Awake whatever its access.
			type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}
		public T[] GetComponentsInChildren<T>()
		{
			// Searches only this object's own components; Unity also walks child objects.
			return components.OfType<T>().ToArray();
		}
		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}
	}
	public class AssetBundle
	{
		string[] assetNames;
		public static AssetBundle LoadFromStream(Stream stream)
		{
			return new AssetBundle { assetNames = new StreamReader(stream).ReadToEnd().Split('\n') };
		}
		public T LoadAsset<T>(string name) where T : Object, new()
		{
			return assetNames.Contains(name) ? new T { name = name } : null;
		}
	}
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object, new()
		{
			var parts = path.Split(':');
			return R2API.ResourcesAPI.providers[parts[0]].bundle.LoadAsset<T>(parts[1]);
		}
	}
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { On }
}
