/*
 * Keeps inactive GameObjects in lists keyed by the object's name. AddPool deactivates and stores
 * an object. GetGameObject hands back the oldest stored object reactivated, or null when none is
 * stored under that key, and removes the key once its list empties. DelayRecycleGameObject pools
 * an object after a delay through a coroutine on DelayedTask. The clear methods only drop
 * references and do not destroy the objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ObjectPool : Singleton<ObjectPool>
{
    private Dictionary<string, List<GameObject>> pools = new Dictionary<string, List<GameObject>>();
    public void AddPool(GameObject obj)
    {
        // Keyed by the name at the time of pooling, so GetGameObject must be asked with that exact
        // string; an instance renamed from its prefab's name lands in a separate list.
        string key = obj.name;

        if (pools.ContainsKey(key))
        {
            pools[key].Add(obj);
        }
        else
        {
            List<GameObject> tmpList = new List<GameObject>();
            tmpList.Add(obj);
            pools[key] = tmpList;
        }
        obj.SetActive(false);
    }

    public GameObject GetGameObject(string nameKey)
    {
        GameObject obj = null;
        if (pools.ContainsKey(nameKey))
        {
            List<GameObject> objs = pools[nameKey];
            if (objs.Count > 0)
            {
                // Takes the first element, so objects come back in the order they were pooled.
                obj = objs[0];
                objs.RemoveAt(0);
                obj.SetActive(true);
                if (objs.Count <= 0)
                    pools.Remove(nameKey);
            }
        }
        return obj;
    }
    public void DelayRecycleGameObject(GameObject go, float time)
    {
        // The object is pooled only after the wait. AddPool does not check for duplicates, so
        // calling this twice for one object stores it twice.
        DelayedTask.Instance.StartCoroutine(DelayRecObj(go, time));
    }
    IEnumerator DelayRecObj(GameObject go, float time)
    {
        yield return new WaitForSeconds(time);
        AddPool(go);
    }


    /// <summary>
    /// 清理指定对象池
    /// </summary>
    /// <param name="nameKey"></param>
    public void ClearPool(string nameKey)
    {
        if (pools.ContainsKey(nameKey))
        {
            pools[nameKey].Clear();
            pools.Remove(nameKey);
            PRIDENO.Lib.XHLog.Log(nameKey + ":内存清除完毕！");
        }
    }

    /// <summary>
    /// 清理所有对象池
    /// </summary>
    public void ClearAll()
    {
        if (pools.Count > 0)
        {
            pools.Clear();
        }
    }
}
