// Plain stand-in for the game (RoR2) and its hooks (On.RoR2).
using System;
using UnityEngine;
using UnityEngine.Rendering;

namespace RoR2
{
	public enum SurvivorIndex { Captain }
	public class SurvivorDef
	{
		public GameObject bodyPrefab;
	}
	public class SkinDef : UnityEngine.Object
	{
		public string nameToken;
		public CharacterModel.RendererInfo[] rendererInfos = { };
		public MeshReplacement[] meshReplacements = { };
		public struct GameObjectActivation
		{
		}
		public struct MeshReplacement
		{
			public Mesh mesh;
			public Renderer renderer;
		}
		public struct ProjectileGhostReplacement
		{
		}
		public struct MinionSkinReplacement
		{
		}
	}
	public class CharacterModel
	{
		public struct RendererInfo
		{
			public Material defaultMaterial;
			public ShadowCastingMode defaultShadowCastingMode;
			public bool ignoreOverlays;
			public Renderer renderer;
		}
	}
	public class ModelSkinController : MonoBehaviour
	{
		public SkinDef[] skins;
	}
	public static class BodyCatalog
	{
		internal static GameObject[] bodyPrefabs;
		internal static SkinDef[][] skins;
		public static int FindBodyIndex(GameObject bodyPrefab)
		{
			return Array.IndexOf(bodyPrefabs, bodyPrefab);
		}
	}
	public static class SurvivorCatalog
	{
		static SurvivorDef[] survivorDefs;
		public static SurvivorDef GetSurvivorDef(SurvivorIndex survivorIndex)
		{
			return survivorDefs[(int)survivorIndex];
		}
		public static void Init()
		{
			// Builds one fake body with seven renderers and a lone Default skin; the game's Init
			// instead loads every survivor.
			var body = new GameObject();
			for (int i = 0; i < 7; i++)
			{
				body.AddComponent(typeof(Renderer)).name = "renderer " + i;
			}
			var skinController = (ModelSkinController)body.AddComponent(typeof(ModelSkinController));
			skinController.skins = new[] { new SkinDef { name = "Default", nameToken = "CAPTAIN_DEFAULT_SKIN_NAME" } };
			BodyCatalog.bodyPrefabs = new[] { body };
			BodyCatalog.skins = new[] { skinController.skins };
			// Hooks wrap only this assignment, not the setup above, whereas a real On hook wraps
			// the whole Init method.
			On.RoR2.SurvivorCatalog.Run(() => survivorDefs = new[] { new SurvivorDef { bodyPrefab = body } });
		}
	}
}

namespace On.RoR2
{
	public static class SurvivorCatalog
	{
		public delegate void orig_Init();
		public delegate void hook_Init(orig_Init orig);
		public static event hook_Init Init;
		internal static void Run(orig_Init orig)
		{
			foreach (hook_Init hook in Init?.GetInvocationList() ?? new Delegate[0])
			{
				var inner = orig;
				orig = () => hook(inner);
			}
			orig();
		}
	}
}
