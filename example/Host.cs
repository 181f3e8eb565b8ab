/*
 * Plays the host's part around the plug-in and then lists what it registered. It first creates the
 * game's effect and fuel objects so that lookups by name can find them, then loads the plug-in,
 * then announces the game's prefabs. This order matters: the announcement reaches only handlers
 * already subscribed, and the plug-in adds its pieces from that handler. Finally each registered
 * piece is printed with its config and effect names.
 */
using System;
using System.Linq;
using Jotunn.Entities;
using Jotunn.Managers;
using SyreLia;
using UnityEngine;

/// <summary>
/// The example start. It does the host's part and no more: the game loads its prefabs, BepInEx
/// loads the plug-in, Jotunn announces the game's prefabs; then it prints every piece on the hammer.
/// </summary>
public static class Host
{
    /// <summary>
    /// The game's effect prefabs that AddDwarven.SetupGamePrefabs looks up.
    /// </summary>
    public static readonly string[] EffectPrefabs =
    {
        "sfx_build_hammer_wood", "sfx_wood_break", "sfx_wood_hit", "sfx_build_hammer_stone", "sfx_rock_hit",
        "sfx_build_hammer_metal", "sfx_metal_blocked", "vfx_walltorch_addFuel", "sfx_FireAddFuel",
        "sfx_door_open", "sfx_door_close", "sfx_temple_doors", "sfx_elevator"
    };

    /// <summary>
    /// The game's items that it looks up as fuel, each carrying an ItemDrop.
    /// </summary>
    public static readonly string[] FuelItems = { "Wood", "Resin", "Coal" };

    public static void LoadGamePrefabs()
    {
        foreach (string name in EffectPrefabs)
        {
            // Each new object adds itself to the loaded list that Cache.GetPrefab searches, so it
            // need not be stored.
            new GameObject(name);
        }
        foreach (string name in FuelItems)
        {
            // Fuel lookups search by type as well as name, so these objects need an ItemDrop.
            new GameObject(name).AddComponent<ItemDrop>();
        }
    }

    public static void LoadPlugin()
    {
        // AddComponent runs Awake before returning, which loads the bundle and subscribes
        // AddPieces.
        new GameObject("BepInEx_Manager").AddComponent<SyreLiaPlugin>();
    }

    public static void Main()
    {
        LoadGamePrefabs();
        LoadPlugin();
        // Raising the event with no subscribers does nothing, so calling this before LoadPlugin
        // would leave zero pieces.
        PrefabManager.AnnounceVanillaPrefabs();

        Console.WriteLine($"{PieceManager.Instance.Pieces.Count} pieces on the hammer");
        foreach (CustomPiece piece in PieceManager.Instance.Pieces)
        {
            Print(piece);
        }
    }

    private static void Print(CustomPiece piece)
    {
        GameObject prefab = piece.PiecePrefab;
        Console.WriteLine($"{prefab.name}: table {piece.Config.PieceTable}, category {piece.Config.Category}, " +
                          $"station {piece.Config.CraftingStation}, fixReference {piece.FixReference}");
        Console.WriteLine("  needs " + string.Join(", ", piece.Config.Requirements.Select(requirement =>
            $"{requirement.Item} {requirement.Amount}{(requirement.Recover ? " (recovered)" : "")}")));
        Console.WriteLine($"  place: {Names(prefab.GetComponent<Piece>().m_placeEffect)}");

        WearNTear wearNTear = prefab.GetComponent<WearNTear>();
        if (wearNTear != null)
        {
            Console.WriteLine($"  hit: {Names(wearNTear.m_hitEffect)}; destroyed: {Names(wearNTear.m_destroyedEffect)}");
        }
        Door door = prefab.GetComponent<Door>();
        if (door != null)
        {
            Console.WriteLine($"  open: {Names(door.m_openEffects)}; close: {Names(door.m_closeEffects)}");
        }
        Fireplace fireplace = prefab.GetComponent<Fireplace>();
        if (fireplace != null)
        {
            // An unset fuel item prints as "none".
            Console.WriteLine($"  fuel: {fireplace.m_fuelItem?.gameObject.name ?? "none"}; " +
                              $"fuel added: {Names(fireplace.m_fuelAddedEffects)}");
        }
    }

    private static string Names(EffectList effects)
    {
        // An empty list gives "none", and an entry without a prefab shows "(missing)". For
        // example, two entries where only the first has a prefab named "a" give "a, (missing)".
        return effects.m_effectPrefabs.Length == 0
            ? "none"
            : string.Join(", ", effects.m_effectPrefabs.Select(effect => effect.m_prefab?.name ?? "(missing)"));
    }
}
