/*
 * Loads stone building prefabs from the plugin's asset bundle and registers each one as a
 * buildable piece through Jotunn. LoadPieces runs SetupGamePrefabs first, which looks up vanilla
 * effect prefabs and fuel items by name and keeps them in static EffectList and ItemDrop fields.
 * Every Add method reads those fields afterwards, so that order is required. Each Add method
 * follows the same path: load one prefab, wrap it in a CustomPiece with station, table, category
 * and material costs, write shared effects onto the prefab's Piece, WearNTear, Door or Fireplace
 * components, then hand it to PieceManager. The static fields are the only state the methods
 * share.
 */
using BepInEx;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;


namespace SyreLia
{
    /// <summary>
    /// Registers the dwarven stone pieces on the vanilla hammer. Every prefab comes from
    /// SyreLiaPlugin.magicBundle, so that bundle has to be loaded before LoadPieces runs.
    /// </summary>
    public class AddDwarven
    {
        /// <summary>
        /// Shared effect lists, null until SetupGamePrefabs fills them. An Add method assigns the
        /// same instance by reference to its prefab's component, so every piece using, say,
        /// buildStone points at one list, and a change to that list reaches all of them.
        /// </summary>
        public static EffectList buildWood;
        public static EffectList breakWood;
        public static EffectList hitWood;
        /// <summary>
        /// Every piece in this file takes buildStone as its place effect except the temple doors,
        /// which take buildWood. The statues, plinth, first brazier and wall elevator also take
        /// breakStone and hitStone for WearNTear.
        /// </summary>
        public static EffectList buildStone;
        public static EffectList breakStone;
        public static EffectList hitStone;
        public static EffectList buildMetal;
        public static EffectList breakMetal;
        public static EffectList hitMetal;
        /// <summary>
        /// gateOpenClose and wallElevator each cover both opening and closing: the temple doors and
        /// the wall elevator assign one list to m_openEffects and m_closeEffects alike.
        /// </summary>
        public static EffectList doorOpen;
        public static EffectList doorClose;
        public static EffectList gateOpenClose;
        /// <summary>
        /// Filled with two effect prefabs that are played together whenever a Fireplace using this
        /// list receives fuel.
        /// </summary>
        public static EffectList addFuel;
        public static EffectList wallElevator;

        /// <summary>
        /// ItemDrop components of the vanilla Wood, Resin and Coal item prefabs. A Fireplace's
        /// m_fuelItem is set from these: fuelWood for the first brazier and fuelCoal for the
        /// second.
        /// </summary>
        public static ItemDrop fuelWood;
        public static ItemDrop fuelResin;
        public static ItemDrop fuelCoal;


        /// <summary>
        /// Entry point. SetupGamePrefabs must come first because each Add call copies references
        /// out of the static fields at the moment it runs; an Add call made before it would store
        /// null effect lists and null fuel items on its prefab. After that, the Add calls depend on
        /// nothing but those fields and can run in any order.
        /// </summary>
        public static void LoadPieces()
        {
            SetupGamePrefabs();

            // Temple set: the temple body and its doors, the only door piece here that uses the
            // wood place effect.
            AddDwarvenTemple();
            AddDwarvenTempleDoors();
            
            // Bridge pillars in three heights; their Iron and Coins are each a tenth of their
            // Stone.
            AddBridgePillarBase();
            AddBridgePillarMiddle();
            AddBridgePillarTop();
            
            AddBridgeArch();
            AddBridgeDeck();
            
            // Stairs in three sizes, each twice the cost of the one before.
            AddBridgeStairs();
            AddBridgeStairsDouble();
            AddBridgeStairsQuad();
            
            // Rock pieces: the plain wall needs Stone only, and the gateway adds Coins.
            AddRockWall();
            AddRockWallGateway();

            // Statues and small stone props: each of these also has its WearNTear hit and
            // destroyed effects replaced with the stone lists.
            AddDragonStatue();
            AddDragonStatueInverted();
            AddDragonStatue2x();
            AddDragonStatueInverted2x();
            AddKnightStatue();
            AddPostamentStatue();
            AddSmallStatue();
            AddStoneAnvil();
            AddStoneObelisk();
            AddStoneObelisk2();
            AddStoneObelisk3();
            AddStoneHead01();
            AddStoneHead02();
            AddStoneHead03();

            // Tower pieces: one shared bill of 500 Stone, 50 Bronze and 50 Coins, with only the
            // place effect set.
            AddDwarvenTowerLarge();
            AddDwarvenTowerMedium();
            AddDwarvenTowerWalkway();
            AddDwarvenTowerCorner();
            AddDwarvenTowerTjunction();
            AddDwarvenTowerCross();

            // Walls, fittings, beams and props: this group mixes stonecutter and forge pieces and
            // holds the ones with Door or Fireplace components.
            AddDwarvenWall();
            AddDwarvenWallArch();
            AddDwarvenWallElevator();
            AddDwarvenPlinth();
            AddDwarvenBrazier();
            AddDwarvenPillar();
            AddDwarvenBeam2m();
            AddDwarvenBeam4m();
            AddDwarvenBeam10m();
            AddDwarvenBeam2mh();
            AddDwarvenBeam4mh();
            AddDwarvenBeam10mh();
            AddDwarvenAxe();
            AddDwarvenHammer();
            AddDwarvenBarrel();
            AddDwarvenBrazier02();
            AddDwarvenBridgeTower();
            AddDwarvenTowerBridge();
        }
        
        /// <summary>
        /// Resolves vanilla prefabs by name through Jotunn's prefab cache and wraps each in an
        /// EffectList the game can spawn when a piece is placed, hit, destroyed, opened or fuelled.
        /// The locals are typed nullable, and each EffectData simply stores whatever the lookup
        /// returned. The fuel items at the end are dereferenced at once, so their prefabs must be
        /// in the cache when this runs.
        /// </summary>
        public static void SetupGamePrefabs()
        {
            // Wood effects: build, break and hit each come from their own prefab.
            GameObject? hammerWood = PrefabManager.Cache.GetPrefab<GameObject>("sfx_build_hammer_wood");
            GameObject? woodBreak = PrefabManager.Cache.GetPrefab<GameObject>("sfx_wood_break");
            GameObject? woodHit = PrefabManager.Cache.GetPrefab<GameObject>("sfx_wood_hit");

            // Only two stone prefabs are fetched: the rock hit prefab later backs both breakStone
            // and hitStone.
            GameObject? hammerStone = PrefabManager.Cache.GetPrefab<GameObject>("sfx_build_hammer_stone");
            GameObject? stoneHit = PrefabManager.Cache.GetPrefab<GameObject>("sfx_rock_hit");

            // As with stone, the metal_blocked prefab later backs both breakMetal and hitMetal.
            GameObject? hammerMetal = PrefabManager.Cache.GetPrefab<GameObject>("sfx_build_hammer_metal");
            GameObject? metalBlock = PrefabManager.Cache.GetPrefab<GameObject>("sfx_metal_blocked");

            // These two prefabs end up side by side in the single addFuel list.
            GameObject? torchAddFuel = PrefabManager.Cache.GetPrefab<GameObject>("vfx_walltorch_addFuel");
            GameObject? fireAddFuel = PrefabManager.Cache.GetPrefab<GameObject>("sfx_FireAddFuel");

            // Single-leaf door sounds, wrapped into doorOpen and doorClose.
            GameObject? doorOpenSound = PrefabManager.Cache.GetPrefab<GameObject>("sfx_door_open");
            GameObject? doorCloseSound = PrefabManager.Cache.GetPrefab<GameObject>("sfx_door_close");

            // Prefabs for the temple doors and the wall elevator, each later used for both
            // directions of its door.
            GameObject? doorDouble = PrefabManager.Cache.GetPrefab<GameObject>("sfx_temple_doors");
            GameObject? elevator = PrefabManager.Cache.GetPrefab<GameObject>("sfx_elevator");

            // Each list below wraps exactly one EffectData; addFuel further down is the only one
            // built with two.
            buildWood = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = hammerWood }
                }
            };
            breakWood = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = woodBreak }
                }
            };
            hitWood = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = woodHit }
                }
            };

            // Stone place effect, the one assigned to every piece in this file except the temple
            // doors.
            buildStone = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = hammerStone }
                }
            };
            // breakStone and hitStone wrap the same stoneHit prefab, so destroying a statue and
            // striking it spawn the same effect.
            breakStone = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = stoneHit }
                }
            };
            hitStone = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = stoneHit }
                }
            };

            // Metal lists: breakMetal and hitMetal below share the metalBlock prefab just as the
            // stone pair shares stoneHit.
            buildMetal = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = hammerMetal }
                }
            };
            breakMetal = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = metalBlock }
                }
            };
            hitMetal = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = metalBlock }
                }
            };

            // Separate open and close lists for a single door, each with its own prefab.
            doorOpen = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = doorOpenSound }
                }
            };
            doorClose = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = doorCloseSound }
                }
            };
            // One prefab for both directions; the temple doors assign this list to their open and
            // their close effects.
            gateOpenClose = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = doorDouble }
                }
            };
            // One prefab for both directions; the wall elevator's Door assigns this list to open
            // and close.
            wallElevator = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = elevator }
                }
            };
            // Two entries, so feeding a Fireplace that uses this list spawns the torch effect and
            // the fire effect together.
            addFuel = new EffectList
            {
                m_effectPrefabs = new[]
                {
                    new EffectList.EffectData { m_prefab = torchAddFuel },
                    new EffectList.EffectData { m_prefab = fireAddFuel }
                }
            };

            // These lookups are dereferenced at once by GetComponent, so the Wood, Resin and Coal
            // prefabs must already be in the cache when this runs, and each must carry an
            // ItemDrop.
            fuelWood = PrefabManager.Cache.GetPrefab<GameObject>("Wood").GetComponent<ItemDrop>();
            fuelResin = PrefabManager.Cache.GetPrefab<GameObject>("Resin").GetComponent<ItemDrop>();
            fuelCoal = PrefabManager.Cache.GetPrefab<GameObject>("Coal").GetComponent<ItemDrop>();
        }
        
        /// <summary>
        /// The temple is the costliest piece here: 1000 Stone, 2000 Coins and 100 Iron, all marked
        /// Recover so deconstruction hands them back. It passes true as the second CustomPiece
        /// argument, as do the temple doors, both braziers and the pillar; every other piece passes
        /// false.
        /// </summary>
        public static void AddDwarvenTemple()
        {
            // The name must match an asset in magicBundle. The object returned is the bundle's
            // prefab itself, and the component edits below are made on it.
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_temple");

            // CraftingStation names the station the player needs for this piece, and Category
            // SyreLia puts every piece in this file under one tab of the hammer.
            CustomPiece piece = new CustomPiece(prefab, true, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 1000, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 2000, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 100, Recover = true }
                }
            });
           
            // Effects are written after the CustomPiece is built but before AddPiece, directly on
            // the prefab's Piece component. The prefab must carry a Piece, since the result is
            // dereferenced without a check.
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            // Registration comes last, so the piece is handed to PieceManager with its place
            // effect already set.
            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Built at the stonecutter from 10 FineWood, 8 Iron and 40 Coins; the only piece in this
        /// file whose place effect is buildWood rather than buildStone.
        /// </summary>
        public static void AddDwarvenTempleDoors()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_temple_doors");

            CustomPiece piece = new CustomPiece(prefab, true, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "FineWood", Amount = 10, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 8, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 40, Recover = true }
                }
            });

            // Wood place effect instead of stone, in line with the FineWood in the cost.
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildWood;

            // The prefab must carry a Door. The same gateOpenClose list goes into both open and
            // close effects, so either direction spawns one effect.
            Door? pieceDoor = prefab.GetComponent<Door>();
            pieceDoor.m_openEffects = gateOpenClose;
            pieceDoor.m_closeEffects = gateOpenClose;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Bridge pillar costs grow with the segment: base 100 Stone, middle 150, top 200, each
        /// with Iron and Coins at a tenth of the Stone, so 100 Stone gives 10 Iron and 10 Coins.
        /// </summary>
        public static void AddBridgePillarBase()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_bridge_pillar_base");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 100, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 10, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 10, Recover = true }
                }
            });

            // Only the place effect is set; hit and destroy effects stay as the prefab ships them.
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Middle segment: 150 Stone with 15 Iron and 15 Coins, keeping the tenth ratio of the
        /// base.
        /// </summary>
        public static void AddBridgePillarMiddle()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_bridge_pillar_middle");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 150, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 15, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 15, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Top segment: 200 Stone, 20 Iron, 20 Coins, the same bill as the bridge deck and the quad
        /// stairs.
        /// </summary>
        public static void AddBridgePillarTop()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_bridge_pillar_top");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 200, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 20, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 20, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// The largest bridge piece: 300 Stone, 30 Iron, 30 Coins. Like the other bridge pieces,
        /// only its m_placeEffect is assigned, so its WearNTear keeps whatever effects the prefab
        /// carries.
        /// </summary>
        public static void AddBridgeArch()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_bridge_arch");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 300, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 30, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 30, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Deck: 200 Stone with 20 Iron and 20 Coins, matching the pillar top.
        /// </summary>
        public static void AddBridgeDeck()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_bridge_deck");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 200, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 20, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 20, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            // Registered with only the stone place effect changed on the prefab.
            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Stairs double in cost with each size: single 50/5/5, double 100/10/10, quad 200/20/20 in
        /// Stone, Iron and Coins.
        /// </summary>
        public static void AddBridgeStairs()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_bridge_stairs");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 5, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 5, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Double stairs: 100 Stone, 10 Iron, 10 Coins, twice the single flight.
        /// </summary>
        public static void AddBridgeStairsDouble()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_bridge_stairs_double");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 100, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 10, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 10, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Quad stairs: 200 Stone, 20 Iron, 20 Coins, twice the double flight.
        /// </summary>
        public static void AddBridgeStairsQuad()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_bridge_stairs_quad");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 200, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 20, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 20, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// A single requirement of 800 Stone; it and the Dwarven barrel are the two pieces in this
        /// file that cost no Coins.
        /// </summary>
        public static void AddRockWall()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_rock_wall");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 800, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;
            
            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// The same 800 Stone as the rock wall plus 400 Coins; the prefab name differs from the
        /// method name, as rdk_rock_gateway.
        /// </summary>
        public static void AddRockWallGateway()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_rock_gateway");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 800, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 400, Recover = true }
                }
            });
            
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;
            
            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Statue pattern: Stone plus Coins at a tenth of the Stone (40 Stone gives 4 Coins).
        /// Besides the place effect, it overwrites the WearNTear destroyed and hit effects with the
        /// shared stone lists.
        /// </summary>
        public static void AddDragonStatue()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dragon_statue");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 40, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 4, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            // The prefab must carry WearNTear. breakStone and hitStone both wrap stoneHit, so
            // destruction and hits spawn the same effect.
            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Same cost and effects as the upright dragon statue: 40 Stone and 4 Coins.
        /// </summary>
        public static void AddDragonStatueInverted()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dragon_statue_inverted");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 40, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 4, Recover = true }
                }
            });
            
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// The 2x variants cost 100 Stone and 10 Coins, two and a half times the single statue's 40
        /// and 4.
        /// </summary>
        public static void AddDragonStatue2x()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dragon_statue_2x");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 100, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 10, Recover = true }
                }
            });
            
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Inverted 2x variant, with the same 100 Stone and 10 Coins as the upright 2x.
        /// </summary>
        public static void AddDragonStatueInverted2x()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dragon_statue_inverted_2x");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 100, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 10, Recover = true }
                }
            });
            
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            // Hit and destroy effects replaced here as on every statue in this group.
            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Knight statue: 40 Stone and 4 Coins, the same bill as the single dragon statues.
        /// </summary>
        public static void AddKnightStatue()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_knight_statue");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 40, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 4, Recover = true }
                }
            });
            
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Postament statue: 40 Stone and 4 Coins, with the stone WearNTear effects.
        /// </summary>
        public static void AddPostamentStatue()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_postament_statue");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 40, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 4, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Small statue: 30 Stone and 3 Coins, keeping the tenth ratio.
        /// </summary>
        public static void AddSmallStatue()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_small_statue");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 30, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 3, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Stone anvil: 20 Stone and 2 Coins, among the cheapest of the statue group.
        /// </summary>
        public static void AddStoneAnvil()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_stone_anvil");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 20, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 2, Recover = true }
                }
            });
            
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            // As in the other props, WearNTear must be present on the prefab for these
            // assignments.
            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// First obelisk: 40 Stone and 4 Coins; the second costs the same and the third half of it.
        /// </summary>
        public static void AddStoneObelisk()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_stone_obelisk");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 40, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 4, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Second obelisk: loads rdk_stone_obelisk_02 at the same 40 Stone and 4 Coins as the
        /// first.
        /// </summary>
        public static void AddStoneObelisk2()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_stone_obelisk_02");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 40, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 4, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Third obelisk: 20 Stone and 2 Coins, half the cost of the other two.
        /// </summary>
        public static void AddStoneObelisk3()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_stone_obelisk_03");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 20, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 2, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Stone heads differ in cost: head 01 takes 50 Stone and 5 Coins, head 02 takes 20 and 2,
        /// head 03 takes 30 and 3.
        /// </summary>
        public static void AddStoneHead01()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_stone_head_01");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 5, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Head 02: 20 Stone and 2 Coins, the cheapest of the three heads.
        /// </summary>
        public static void AddStoneHead02()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_stone_head_02");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 20, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 2, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Head 03: 30 Stone and 3 Coins.
        /// </summary>
        public static void AddStoneHead03()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_stone_head_03");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 30, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 3, Recover = true }
                }
            });
            
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// The large tower loads rdk_dwarven_tower. This bill of 500 Stone, 50 Bronze and 50 Coins
        /// is shared by all six tower pieces and by the bridge tower and tower bridge further down;
        /// Bronze takes the place of the Iron used by the bridge set.
        /// </summary>
        public static void AddDwarvenTowerLarge()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_tower");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 500, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 50, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// The medium tower loads the asset rdk_dwarven_tower_heads, not a name with "medium" in
        /// it.
        /// </summary>
        public static void AddDwarvenTowerMedium()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_tower_heads");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 500, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 50, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Walkway: same 500/50/50 tower bill, stone place effect only.
        /// </summary>
        public static void AddDwarvenTowerWalkway()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_tower_walkway");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 500, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 50, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Corner: same tower bill and setup as the other tower pieces.
        /// </summary>
        public static void AddDwarvenTowerCorner()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_tower_corner");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 500, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 50, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// T-junction: same tower bill; only the place effect is set on the prefab.
        /// </summary>
        public static void AddDwarvenTowerTjunction()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_tower_tjunction");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 500, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 50, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Cross: last of the six tower pieces, with the shared 500/50/50 bill.
        /// </summary>
        public static void AddDwarvenTowerCross()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_tower_cross");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 500, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 50, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Dwarven wall: 200 Stone, 20 Bronze, 20 Coins, the same bill as the wall arch.
        /// </summary>
        public static void AddDwarvenWall()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_wall");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 200, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 20, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 20, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Wall arch: same 200/20/20 bill as the plain wall; only the place effect changes.
        /// </summary>
        public static void AddDwarvenWallArch()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_wall_arch");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 200, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 20, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 20, Recover = true }
                }
            });
            
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// The wall elevator loads rdk_wall_elevator for 50 Stone, 5 Bronze and 5 Coins. It is the
        /// one piece that sets three components: the Piece place effect, the WearNTear stone
        /// effects and a Door whose open and close both play wallElevator.
        /// </summary>
        public static void AddDwarvenWallElevator()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_wall_elevator");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 5, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 5, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            // The prefab must carry a Door. wallElevator backs both directions, just as
            // gateOpenClose does for the temple doors.
            Door? pieceDoor = prefab.GetComponent<Door>();
            pieceDoor.m_openEffects = wallElevator;
            pieceDoor.m_closeEffects = wallElevator;
            
            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Plinth: 20 Stone and 2 Coins, with the statue group's WearNTear effects.
        /// </summary>
        public static void AddDwarvenPlinth()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_plinth");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 20, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 2, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// First brazier: four materials, including 2 Wood. It sets the Piece, WearNTear and
        /// Fireplace components, the last so that it burns fuelWood and spawns addFuel when fed.
        /// </summary>
        public static void AddDwarvenBrazier()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_brazier");

            CustomPiece piece = new CustomPiece(prefab, true, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 20, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 2, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 2, Recover = true },
                    new RequirementConfig { Item = "Wood", Amount = 2, Recover = true }
                }
            });
           
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            WearNTear? wnt = prefab.GetComponent<WearNTear>();
            wnt.m_destroyedEffect = breakStone;
            wnt.m_hitEffect = hitStone;

            // The prefab must carry a Fireplace. fuelWood must have been resolved by
            // SetupGamePrefabs beforehand, or this stores a null fuel item.
            Fireplace? fireplace = prefab.GetComponent<Fireplace>();
            fireplace.m_fuelItem = fuelWood;
            fireplace.m_fuelAddedEffects = addFuel;
            
            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Beams are made at the forge rather than the stonecutter. Cost follows the length in the
        /// asset name: Stone equals the metres and Iron and Coins are half of it, so 2m gives
        /// 2/1/1, 4m gives 4/2/2 and 10m gives 10/5/5.
        /// </summary>
        public static void AddDwarvenBeam2m()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_stone_beam_2m");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 2, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 1, Recover = true },
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// 4 m beam: 4 Stone, 2 Iron, 2 Coins.
        /// </summary>
        public static void AddDwarvenBeam4m()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_stone_beam_4m");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 4, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 2, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 2, Recover = true },
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// 10 m beam: 10 Stone, 5 Iron, 5 Coins, the costliest beam.
        /// </summary>
        public static void AddDwarvenBeam10m()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_stone_beam_10m");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 10, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 5, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 5, Recover = true },
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);

        }
        
        /// <summary>
        /// The h beams load rdk_stone_beam_h2m and its siblings and cost exactly what the beam of
        /// the same length costs; here 2/1/1.
        /// </summary>
        public static void AddDwarvenBeam2mh()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_stone_beam_h2m");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 2, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 1, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 1, Recover = true },
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// h 4 m beam: 4 Stone, 2 Iron, 2 Coins, like the 4 m beam.
        /// </summary>
        public static void AddDwarvenBeam4mh()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_stone_beam_h4m");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 4, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 2, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 2, Recover = true },
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// h 10 m beam: 10 Stone, 5 Iron, 5 Coins, like the 10 m beam.
        /// </summary>
        public static void AddDwarvenBeam10mh()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_stone_beam_h10m");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 10, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 5, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 5, Recover = true },
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }

        /// <summary>
        /// Forge piece costing 25 Stone, 25 FineWood, 5 Bronze and 5 Coins; the Dwarven hammer
        /// below has the identical bill and setup.
        /// </summary>
        public static void AddDwarvenAxe()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_axe");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 25, Recover = true },
                    new RequirementConfig { Item = "FineWood", Amount = 25, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 5, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 5, Recover = true },
                }
            });
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Same forge station and bill as the axe; only the asset name differs.
        /// </summary>
        public static void AddDwarvenHammer()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_hammer");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 25, Recover = true },
                    new RequirementConfig { Item = "FineWood", Amount = 25, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 5, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 5, Recover = true },
                }
            });
            
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Forge piece and the only one here needing Tin: 30 Stone and 3 each of Iron, Bronze and
        /// Tin, with no Coins.
        /// </summary>
        public static void AddDwarvenBarrel()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_barrel");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 30, Recover = true },
                    new RequirementConfig { Item = "Iron", Amount = 3, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 3, Recover = true },
                    new RequirementConfig { Item = "Tin", Amount = 3, Recover = true },
                }
            });
            
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Second brazier, made at the stonecutter with 3 Coal among its costs and set to burn
        /// fuelCoal. Only its Piece and Fireplace are edited, so its WearNTear keeps the prefab's
        /// own effects.
        /// </summary>
        public static void AddDwarvenBrazier02()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_brazier_02");

            CustomPiece piece = new CustomPiece(prefab, true, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 30, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 3, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 3, Recover = true },
                    new RequirementConfig { Item = "Coal", Amount = 3, Recover = true },
                }
            });
           
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            // The prefab must carry a Fireplace; fuelCoal comes from SetupGamePrefabs, and addFuel
            // is the same list the first brazier uses.
            Fireplace? fireplace = prefab.GetComponent<Fireplace>();
            fireplace.m_fuelItem = fuelCoal;
            fireplace.m_fuelAddedEffects = addFuel;
            
            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Made at the forge from 150 Stone, 15 Coins and 15 Bronze, and one of the five pieces
        /// that pass true as the second CustomPiece argument.
        /// </summary>
        public static void AddDwarvenPillar()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_pillar");

            CustomPiece piece = new CustomPiece(prefab, true, new PieceConfig
            {
                CraftingStation = "forge",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 150, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 15, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 15, Recover = true }
                }
            });
            
            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Bridge tower: stonecutter piece with the same 500/50/50 bill as the tower set.
        /// </summary>
        public static void AddDwarvenBridgeTower()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_bridge_tower");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 500, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 50, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            PieceManager.Instance.AddPiece(piece);
        }
        
        /// <summary>
        /// Tower bridge: loads rdk_dwarven_tower_bridge, the mirror name of the bridge tower above,
        /// with the same bill and setup.
        /// </summary>
        public static void AddDwarvenTowerBridge()
        {
            GameObject prefab = SyreLiaPlugin.magicBundle.LoadAsset<GameObject>("rdk_dwarven_tower_bridge");

            CustomPiece piece = new CustomPiece(prefab, false, new PieceConfig
            {
                CraftingStation = "piece_stonecutter",
                PieceTable = "_HammerPieceTable",
                Category = "SyreLia",

                Requirements = new[]
                {
                    new RequirementConfig { Item = "Stone", Amount = 500, Recover = true },
                    new RequirementConfig { Item = "Bronze", Amount = 50, Recover = true },
                    new RequirementConfig { Item = "Coins", Amount = 50, Recover = true }
                }
            });

            Piece? pieceMain = prefab.GetComponent<Piece>();
            pieceMain.m_placeEffect = buildStone;

            // Last registration in the sequence LoadPieces runs.
            PieceManager.Instance.AddPiece(piece);
        }
    }
}
