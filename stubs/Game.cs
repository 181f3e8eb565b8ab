// Stand-in for the game's own assembly: the components and fields that the mod writes, in the global
// namespace as in the game. They hold the values only; nothing here plays an effect or burns fuel.
using UnityEngine;

public class EffectList
{
    public EffectData[] m_effectPrefabs = new EffectData[0];

    public class EffectData
    {
        public GameObject m_prefab;
    }
}

public class ItemDrop : MonoBehaviour
{
}

public class Piece : MonoBehaviour
{
    public EffectList m_placeEffect = new EffectList();
}

public class Door : MonoBehaviour
{
    public EffectList m_openEffects = new EffectList();
    public EffectList m_closeEffects = new EffectList();
}

public class WearNTear : MonoBehaviour
{
    public EffectList m_destroyedEffect = new EffectList();
    public EffectList m_hitEffect = new EffectList();
}

public class Fireplace : MonoBehaviour
{
    public ItemDrop m_fuelItem;
    public EffectList m_fuelAddedEffects = new EffectList();
}
