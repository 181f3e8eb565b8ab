// Stand-in for the Jotunn modding library: the configs, the custom piece, the managers and the bundle
// loader that the mod calls, plus what the example host needs to list the hammer's pieces and to say
// when the game's prefabs are there.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jotunn.Configs;
using Jotunn.Entities;
using UnityEngine;

namespace Jotunn.Configs
{
    public class PieceConfig
    {
        public string CraftingStation { get; set; }
        public string PieceTable { get; set; }
        public string Category { get; set; }
        public RequirementConfig[] Requirements { get; set; } = new RequirementConfig[0];
    }

    public class RequirementConfig
    {
        public string Item { get; set; }
        public int Amount { get; set; }
        public bool Recover { get; set; }
    }
}

namespace Jotunn.Entities
{
    public class CustomPiece
    {
        public CustomPiece(GameObject piecePrefab, bool fixReference, PieceConfig pieceConfig)
        {
            PiecePrefab = piecePrefab;
            FixReference = fixReference;
            Config = pieceConfig;
        }

        public GameObject PiecePrefab { get; }
        public bool FixReference { get; }
        public PieceConfig Config { get; }
    }
}

namespace Jotunn.Managers
{
    public class PieceManager
    {
        public static PieceManager Instance { get; } = new PieceManager();

        /// <summary>
        /// Every piece added, in order, for the host to list.
        /// </summary>
        public readonly List<CustomPiece> Pieces = new List<CustomPiece>();

        public void AddPiece(CustomPiece customPiece)
        {
            Pieces.Add(customPiece);
        }
    }

    public static class PrefabManager
    {
        public static event Action OnVanillaPrefabsAvailable;

        /// <summary>
        /// The host calls this once the game has loaded its prefabs; the real library raises the
        /// event by itself.
        /// </summary>
        public static void AnnounceVanillaPrefabs()
        {
            OnVanillaPrefabsAvailable?.Invoke();
        }

        public static class Cache
        {
            /// <summary>
            /// The loaded object of that type and name, or null when the game has none.
            /// </summary>
            public static T GetPrefab<T>(string name) where T : UnityEngine.Object
            {
                return Resources.FindObjectsOfTypeAll<T>().FirstOrDefault(prefab => prefab.name == name);
            }
        }
    }
}

namespace Jotunn.Utils
{
    public static class AssetUtils
    {
        /// <summary>
        /// Loads the bundle embedded in the assembly under a resource name ending with bundleName,
        /// or gives null when there is none.
        /// </summary>
        public static AssetBundle LoadAssetBundleFromResources(string bundleName, Assembly resourceAssembly)
        {
            string resource = resourceAssembly.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith(bundleName));
            return resource == null ? null : AssetBundle.LoadFromStream(resourceAssembly.GetManifestResourceStream(resource));
        }
    }
}
