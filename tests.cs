/*
 * Checks that after the mod component is added and catalog start-up runs, the Captain's second
 * skin carries the mod token, one material on renderer 3 and five mesh swaps in a fixed renderer
 * order.
 */
#:package xunit.v3@3.2.2
#:project src/FishingFiendCaptain.csproj
using R2API.Utils;
using RoR2;
using UnityEngine;
using Xunit;

public class FishingFiendCaptainTests
{
	[Fact]
	public void CatalogStartUpAppendsFishingFiendToCaptainSkins()
	{
		new GameObject().AddComponent(typeof(FishingFiendCaptain.FishingFiendCaptain));
		SurvivorCatalog.Init();
		var body = SurvivorCatalog.GetSurvivorDef(SurvivorIndex.Captain).bodyPrefab;
		var renderers = body.GetComponentsInChildren<Renderer>();
		var skins = typeof(BodyCatalog).GetFieldValue<SkinDef[][]>("skins")[BodyCatalog.FindBodyIndex(body)];
		// Index 0 is the stub's Default skin, so the added skin sits at 1.
		var skin = skins[1];
		Assert.Equal("FishingFiendCaptain", skin.nameToken);
		Assert.Equal("Assets/fishingfiendm.mat", skin.rendererInfos[0].defaultMaterial.name);
		Assert.Same(renderers[3], skin.rendererInfos[0].renderer);
		Assert.Equal(new[] { 0, 2, 6, 1, 3 }, skin.meshReplacements.Select(m => Array.IndexOf(renderers, m.renderer)));
		Assert.Equal("Assets/capnfishin.mesh", skin.meshReplacements[4].mesh.name);
	}
}
