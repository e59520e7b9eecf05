// Small working replacement for the modding API (R2API).
using System;
using System.Collections.Generic;
using System.Reflection;
using RoR2;
using UnityEngine;

namespace R2API
{
	public class R2APISubmoduleDependency : Attribute
	{
		public R2APISubmoduleDependency(params string[] submodules)
		{
		}
	}
	public static class PrefabAPI
	{
	}
	public static class SurvivorAPI
	{
	}
	public class AssetBundleResourcesProvider
	{
		public string ModPrefix;
		public AssetBundle bundle;
		public AssetBundleResourcesProvider(string modPrefix, AssetBundle bundle)
		{
			ModPrefix = modPrefix;
			this.bundle = bundle;
		}
	}
	public static class ResourcesAPI
	{
		internal static Dictionary<string, AssetBundleResourcesProvider> providers = new Dictionary<string, AssetBundleResourcesProvider>();
		public static void AddProvider(AssetBundleResourcesProvider provider)
		{
			providers[provider.ModPrefix] = provider;
		}
	}
	public static class LoadoutAPI
	{
		public class SkinDefInfo
		{
			public Sprite Icon;
			public string Name;
			public string NameToken;
			public GameObject RootObject;
			public SkinDef[] BaseSkins;
			public string UnlockableName;
			public SkinDef.GameObjectActivation[] GameObjectActivations;
			public SkinDef.ProjectileGhostReplacement[] ProjectileGhostReplacements;
			public SkinDef.MinionSkinReplacement[] MinionSkinReplacements;
			public CharacterModel.RendererInfo[] RendererInfos;
			public SkinDef.MeshReplacement[] MeshReplacements;
		}
		public static Sprite CreateSkinIcon(Color top, Color right, Color bottom, Color left)
		{
			// Colours are ignored and a blank sprite returned; R2API draws them into an icon
			// texture.
			return new Sprite();
		}
		public static SkinDef CreateNewSkinDef(SkinDefInfo skin)
		{
			// Only four fields are copied; R2API also sets icon, base skins, root object and the
			// rest.
			return new SkinDef { name = skin.Name, nameToken = skin.NameToken, rendererInfos = skin.RendererInfos, meshReplacements = skin.MeshReplacements };
		}
	}
}

namespace R2API.Utils
{
	public static class Reflection
	{
		public static T GetFieldValue<T>(this Type type, string fieldName)
		{
			return (T)type.GetField(fieldName, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		}
		public static void SetFieldValue<T>(this Type type, string fieldName, T value)
		{
			type.GetField(fieldName, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
		}
	}
}
