using System;
using System.Reflection;
using BepInEx;
using R2API;
using R2API.Utils;
using UnityEngine;
using RoR2;

namespace FishingFiendCaptain
{
	[BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]
	[BepInPlugin( PluginGUID, PluginName, PluginVersion)]
	[R2APISubmoduleDependency(nameof(PrefabAPI), nameof(LoadoutAPI), nameof(SurvivorAPI), nameof(ResourcesAPI))]
	public class FishingFiendCaptain : BaseUnityPlugin
    {
		private const string PluginGUID = "com.Nordevik.FishingFiendCaptain";
		private const string PluginName = "FishingFiendCaptain";
		private const string PluginVersion = "1.0.0";

		void Awake()
        {
			// The name is the project's default namespace plus the bundle's file name; a mismatch
			// yields a null stream.
			using (var bundleStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("FishingFiendCaptain.fishingfiendcap"))
			{

				var bundle = AssetBundle.LoadFromStream(bundleStream);
				// This prefix must match the "@FishingFiendCaptain:" part of every Resources.Load
				// path below.
				var provider = new R2API.AssetBundleResourcesProvider("@FishingFiendCaptain", bundle);
				R2API.ResourcesAPI.AddProvider(provider);
				
			}
			// Calling orig() first lets the survivor catalog fill in, so the Captain's def and
			// body prefab exist when the skin is built.
			On.RoR2.SurvivorCatalog.Init += (orig) => {
				orig();
				AddFishingFiendCaptain();
			};
		}
		void AddFishingFiendCaptain()
        {
			SurvivorDef captainDef = SurvivorCatalog.GetSurvivorDef(SurvivorIndex.Captain);
			GameObject bodyPrefab = captainDef.bodyPrefab;
			// These indices follow the prefab's child order, so entries 0 to 3 and 6 must exist or
			// building the skin throws.
			Renderer[] rendArray = bodyPrefab.GetComponentsInChildren<Renderer>();
			ModelSkinController skinController = bodyPrefab.GetComponentInChildren<ModelSkinController>();
			GameObject model = skinController.gameObject;
			LoadoutAPI.SkinDefInfo fishingFiendSkinInfo = new LoadoutAPI.SkinDefInfo
			{
				Icon = LoadoutAPI.CreateSkinIcon(Color.red, Color.red, Color.red, Color.red),//color pallette
				Name = "Fishing Fiend",//skin name displayed
				NameToken = "FishingFiendCaptain",//this MUST match the name of your string file token.
													//for example, if this token starts as "RANDOMSURVIVOR_SKIN_MASTERY", this next token should be "RANDOMSURVIVOR_SKIN_MASTERY_NAME"
				RootObject = model,//model used to create the skin
				BaseSkins = new SkinDef[] { skinController.skins[0] },//skin(s) duplicated by this skin
				UnlockableName = "",//unlock requirement
				GameObjectActivations = new SkinDef.GameObjectActivation[] { },//enables optional gameobjects on models for show/hide behavior
				ProjectileGhostReplacements = new SkinDef.ProjectileGhostReplacement[] { },
				MinionSkinReplacements = new SkinDef.MinionSkinReplacement[] { },
				RendererInfos = new CharacterModel.RendererInfo[]//sets all of these new values to the renderers on this bone
				{
						new CharacterModel.RendererInfo
						{
							defaultMaterial = Resources.Load<Material>("@FishingFiendCaptain:Assets/fishingfiendm.mat"),
							defaultShadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On,
							ignoreOverlays = false,
							renderer = rendArray[3]//which renderer in the bone is being changed
						}
				},
				MeshReplacements = new SkinDef.MeshReplacement[]
				{
						new SkinDef.MeshReplacement	{mesh = Resources.Load<Mesh>("@FishingFiendCaptain:Assets/ggg.mesh"),renderer = rendArray[0] },
						new SkinDef.MeshReplacement	{mesh = Resources.Load<Mesh>("@FishingFiendCaptain:Assets/ggg.mesh"),renderer = rendArray[2] },
						new SkinDef.MeshReplacement	{mesh = Resources.Load<Mesh>("@FishingFiendCaptain:Assets/ggg.mesh"),renderer = rendArray[6] },
						new SkinDef.MeshReplacement	{mesh = Resources.Load<Mesh>("@FishingFiendCaptain:Assets/ggg.mesh"),renderer = rendArray[1] },
						new SkinDef.MeshReplacement	{mesh = Resources.Load<Mesh>("@FishingFiendCaptain:Assets/capnfishin.mesh"),renderer = rendArray[3] },


				}
			};
			//this appends the new skin to the existing skinController incase any other plugins decide to edit the captaindef
			System.Array.Resize(ref skinController.skins, skinController.skins.Length + 1);
			// The new skin always takes the last slot, after any skins added earlier.
			skinController.skins[skinController.skins.Length - 1] = LoadoutAPI.CreateNewSkinDef(fishingFiendSkinInfo);

			SkinDef[][] skinsField = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins");
			// Array.Resize allocates a new array, so the catalog still points at the old one until
			// the resized array is stored back under this body's index.
			skinsField[RoR2.BodyCatalog.FindBodyIndex(bodyPrefab)] = skinController.skins;
			typeof(BodyCatalog).SetFieldValue("skins", skinsField);
		}
	
	}
}
