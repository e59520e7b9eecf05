/*
 * Attaches the mod component, runs the stub survivor catalog start-up, then prints each skin
 * registered for the Captain body, listing for every skin which material and which mesh go on
 * which renderer.
 */
#:project src/FishingFiendCaptain.csproj
using R2API.Utils;
using RoR2;
using UnityEngine;

new GameObject().AddComponent(typeof(FishingFiendCaptain.FishingFiendCaptain));
SurvivorCatalog.Init();
var body = SurvivorCatalog.GetSurvivorDef(SurvivorIndex.Captain).bodyPrefab;
foreach (var skin in typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins")[BodyCatalog.FindBodyIndex(body)])
{
	Console.WriteLine($"{skin.name} ({skin.nameToken})");
	foreach (var info in skin.rendererInfos)
	{
		Console.WriteLine($"\tmaterial {info.defaultMaterial.name} on {info.renderer.name}");
	}
	foreach (var replacement in skin.meshReplacements)
	{
		Console.WriteLine($"\tmesh {replacement.mesh.name} on {replacement.renderer.name}");
	}
}
