// Replacement for the effect pool of an outside pooling library that is not here: spawns copies
// of a prefab and keeps despawned ones for reuse.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnPool : MonoBehaviour
{
    private Dictionary<Transform, Transform> m_dicSpawned = new Dictionary<Transform, Transform>();
    private Dictionary<Transform, List<Transform>> m_dicDespawned = new Dictionary<Transform, List<Transform>>();
    private Dictionary<Transform, int> m_dicSpawnIds = new Dictionary<Transform, int>();
    private int m_nSpawns = 0;

    public Transform Spawn(Transform prefab)
    {
        return Spawn(prefab, prefab.position, prefab.rotation);
    }

    /// <summary>
    /// Takes a despawned copy of the prefab, or instantiates one under the pool, places and
    /// activates it, and broadcasts OnSpawned to it.
    /// </summary>
    public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
    {
        List<Transform> ltKept;
        Transform iInstance = null;
        if (m_dicDespawned.TryGetValue(prefab, out ltKept))
        {
            ltKept.RemoveAll(t => t == null);
            if (ltKept.Count > 0)
            {
                iInstance = ltKept[0];
                ltKept.RemoveAt(0);
            }
        }
        if (iInstance == null)
        {
            iInstance = (Transform)Instantiate(prefab);
            iInstance.parent = transform;
        }
        iInstance.position = pos;
        iInstance.rotation = rot;
        m_dicSpawned[iInstance] = prefab;
        m_dicSpawnIds[iInstance] = ++m_nSpawns;
        iInstance.gameObject.SetActive(true);
        iInstance.gameObject.BroadcastMessage("OnSpawned");
        return iInstance;
    }

    /// <summary>
    /// Broadcasts OnDespawned, deactivates the instance and keeps it for reuse; an instance that
    /// is not spawned is ignored.
    /// </summary>
    public void Despawn(Transform instance)
    {
        Transform iPrefab;
        if (!m_dicSpawned.TryGetValue(instance, out iPrefab))
        {
            return;
        }
        m_dicSpawned.Remove(instance);
        instance.gameObject.BroadcastMessage("OnDespawned");
        instance.gameObject.SetActive(false);
        if (!m_dicDespawned.ContainsKey(iPrefab))
        {
            m_dicDespawned[iPrefab] = new List<Transform>();
        }
        m_dicDespawned[iPrefab].Add(instance);
    }

    /// <summary>
    /// Despawns the instance after the delay, unless it was despawned and spawned again in the
    /// meantime: the later spawn is not this despawn's to end.
    /// </summary>
    public void Despawn(Transform instance, float seconds)
    {
        int nSpawnId;
        m_dicSpawnIds.TryGetValue(instance, out nSpawnId);
        StartCoroutine(DespawnAfter(instance, seconds, nSpawnId));
    }

    private IEnumerator DespawnAfter(Transform instance, float seconds, int nSpawnId)
    {
        yield return new WaitForSeconds(seconds);
        int nNowId;
        if (m_dicSpawnIds.TryGetValue(instance, out nNowId) && nNowId == nSpawnId)
        {
            Despawn(instance);
        }
    }

    /// <summary>
    /// Destroys the instances kept for reuse.
    /// </summary>
    public void DestroyDespawned()
    {
        foreach (List<Transform> ltKept in m_dicDespawned.Values)
        {
            foreach (Transform iInstance in ltKept)
            {
                if (iInstance != null)
                {
                    Destroy(iInstance.gameObject);
                }
            }
        }
        m_dicDespawned.Clear();
    }
}
