using System;
using System.Linq;
using Jotunn.Entities;
using Jotunn.Managers;
using SyreLia;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The stand-ins keep the loaded objects and the registered pieces in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the mod as the example host does: the game's prefabs, the plug-in, the announcement.
/// </summary>
public class LoadPiecesTests : IDisposable
{
    public LoadPiecesTests()
    {
        // Running Dispose here too clears whatever an earlier test left behind, because the loaded
        // objects and PieceManager.Pieces are static and outlive each test instance.
        Dispose();
    }

    public void Dispose()
    {
        // FindObjectsOfTypeAll returns a fresh array, so destroying objects inside this loop does
        // not change the collection being enumerated.
        foreach (Object loaded in Resources.FindObjectsOfTypeAll<Object>())
        {
            Object.DestroyImmediate(loaded);
        }
        PieceManager.Instance.Pieces.Clear();
    }

    /// <summary>
    /// For a name the game lacks, GetPrefab gives null, and DestroyImmediate(null) then removes
    /// nothing.
    /// </summary>
    private static void Start(params string[] lacking)
    {
        Host.LoadGamePrefabs();
        foreach (string name in lacking)
        {
            Object.DestroyImmediate(PrefabManager.Cache.GetPrefab<GameObject>(name));
        }
        Host.LoadPlugin();
        PrefabManager.AnnounceVanillaPrefabs();
    }

    private static CustomPiece Piece(string name)
    {
        // Single throws when no piece or more than one piece has the name, so every lookup also
        // checks that the name is unique.
        return PieceManager.Instance.Pieces.Single(piece => piece.PiecePrefab.name == name);
    }

    private static T Component<T>(string name)
    {
        return Piece(name).PiecePrefab.GetComponent<T>();
    }

    private static string[] Names(EffectList effects)
    {
        // The ?. keeps an entry with no prefab as a null name instead of throwing, which the
        // missing-prefab test depends on.
        return effects.m_effectPrefabs.Select(effect => effect.m_prefab?.name).ToArray();
    }

    [Fact]
    public void StartPutsTheFiftyPiecesOnTheHammerOnlyOnceTheGamesPrefabsAreAnnounced()
    {
        Host.LoadGamePrefabs();
        Host.LoadPlugin();
        Assert.Empty(PieceManager.Instance.Pieces);

        PrefabManager.AnnounceVanillaPrefabs();
        // The second announcement must add nothing: AddPieces unsubscribes itself on the first, so
        // the count stays 50 rather than 100.
        PrefabManager.AnnounceVanillaPrefabs();

        Assert.Equal(50, PieceManager.Instance.Pieces.Select(piece => piece.PiecePrefab.name).Distinct().Count());
        Assert.Equal(50, PieceManager.Instance.Pieces.Count);
        Assert.All(PieceManager.Instance.Pieces, piece =>
        {
            Assert.Equal("_HammerPieceTable", piece.Config.PieceTable);
            Assert.Equal("SyreLia", piece.Config.Category);
        });
    }

    [Fact]
    public void PiecesCarryTheirCostsAndStations()
    {
        Start();

        CustomPiece temple = Piece("rdk_dwarven_temple");
        Assert.Equal("piece_stonecutter", temple.Config.CraftingStation);
        Assert.True(temple.FixReference);
        Assert.Equal(new[] { ("Stone", 1000, true), ("Coins", 2000, true), ("Iron", 100, true) },
            temple.Config.Requirements.Select(requirement => (requirement.Item, requirement.Amount, requirement.Recover)));

        CustomPiece beam = Piece("rdk_stone_beam_10m");
        Assert.Equal("forge", beam.Config.CraftingStation);
        Assert.False(beam.FixReference);
        Assert.Equal(new[] { ("Stone", 10, true), ("Iron", 5, true), ("Coins", 5, true) },
            beam.Config.Requirements.Select(requirement => (requirement.Item, requirement.Amount, requirement.Recover)));
    }

    [Fact]
    public void PiecesPlayTheGamesSoundsFromTheSharedLists()
    {
        Start();

        WearNTear statue = Component<WearNTear>("rdk_dragon_statue");
        // Assert.Same checks that the piece holds the very EffectList stored in AddDwarven's
        // static field, not an equal copy.
        Assert.Same(AddDwarven.hitStone, statue.m_hitEffect);
        Assert.Same(AddDwarven.breakStone, statue.m_destroyedEffect);
        Assert.Same(PrefabManager.Cache.GetPrefab<GameObject>("sfx_rock_hit"), statue.m_hitEffect.m_effectPrefabs.Single().m_prefab);
        Assert.Equal(new[] { "sfx_rock_hit" }, Names(statue.m_destroyedEffect));

        Assert.Same(AddDwarven.buildStone, Component<Piece>("rdk_dwarven_tower").m_placeEffect);
        Assert.Same(AddDwarven.buildStone, Component<Piece>("rdk_dragon_statue").m_placeEffect);
        Assert.Equal(new[] { "sfx_build_hammer_stone" }, Names(AddDwarven.buildStone));

        Door doors = Component<Door>("rdk_dwarven_temple_doors");
        Assert.Equal(new[] { "sfx_temple_doors" }, Names(doors.m_openEffects));
        Assert.Equal(new[] { "sfx_temple_doors" }, Names(doors.m_closeEffects));
        Door elevator = Component<Door>("rdk_wall_elevator");
        Assert.Equal(new[] { "sfx_elevator" }, Names(elevator.m_openEffects));
        Assert.Equal(new[] { "sfx_elevator" }, Names(elevator.m_closeEffects));
    }

    [Fact]
    public void BraziersBurnWoodAndCoal()
    {
        Start();

        Fireplace first = Component<Fireplace>("rdk_dwarven_brazier");
        Fireplace second = Component<Fireplace>("rdk_dwarven_brazier_02");
        Assert.Same(PrefabManager.Cache.GetPrefab<GameObject>("Wood").GetComponent<ItemDrop>(), first.m_fuelItem);
        Assert.Same(PrefabManager.Cache.GetPrefab<GameObject>("Coal").GetComponent<ItemDrop>(), second.m_fuelItem);
        Assert.All(new[] { first, second }, fireplace =>
            Assert.Equal(new[] { "vfx_walltorch_addFuel", "sfx_FireAddFuel" }, Names(fireplace.m_fuelAddedEffects)));
    }

    // The two error paths that the comments of SetupGamePrefabs describe.
    [Fact]
    public void AGameLackingAnEffectPrefabStillLoadsWithNullInThatList()
    {
        Start("sfx_rock_hit");

        // Without sfx_rock_hit all fifty pieces still register, and the hit list holds one entry
        // whose prefab is null.
        Assert.Equal(50, PieceManager.Instance.Pieces.Count);
        Assert.Equal(new string[] { null }, Names(Component<WearNTear>("rdk_stone_anvil").m_hitEffect));
    }

    [Fact]
    public void AGameLackingCoalThrowsAndRegistersNoPiece()
    {
        // Without Coal, the exception escapes the announcement and no piece has been added yet.
        Assert.Throws<NullReferenceException>(() => Start("Coal"));
        Assert.Empty(PieceManager.Instance.Pieces);
    }
}
