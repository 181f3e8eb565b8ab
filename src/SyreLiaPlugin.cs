using BepInEx;
using Jotunn.Managers;
using Jotunn.Utils;
using UnityEngine;


namespace SyreLia
{
    /// <summary>
    /// The plug-in BepInEx loads. Awake loads the mod's bundle, and the pieces are added once the
    /// game's prefabs are available, since AddDwarven.SetupGamePrefabs looks them up.
    /// </summary>
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    public class SyreLiaPlugin : BaseUnityPlugin
    {
        public const string PluginGUID = "SyreLia.Dwarven";
        public const string PluginName = "SyreLia";
        public const string PluginVersion = "1.0.0";

        public static AssetBundle magicBundle;

        private void Awake()
        {
            magicBundle = AssetUtils.LoadAssetBundleFromResources("magicbundle", typeof(SyreLiaPlugin).Assembly);
            PrefabManager.OnVanillaPrefabsAvailable += AddPieces;
        }

        private void AddPieces()
        {
            PrefabManager.OnVanillaPrefabsAvailable -= AddPieces;
            AddDwarven.LoadPieces();
        }
    }
}
