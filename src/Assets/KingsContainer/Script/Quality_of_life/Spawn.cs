/*
 * Caches Resources.Load results by path so later loads of the same path return the stored object.
 * An entry whose object compares equal to null, whether never found or destroyed, is loaded again
 * on the next call.
 */
using UnityEngine;
using System.Collections.Generic;

public static class Spawn
{

    static Dictionary<string, Object> resourcesObjects = new Dictionary<string, Object>();
    public static Object Load(string path)
    {
        Object obj;
        if (resourcesObjects.TryGetValue(path, out obj))
        {
            if (obj == null)
            {
                obj = Resources.Load(path);
                resourcesObjects[path] = obj;
            }
            return obj;
        }
        else
        {
            obj = Resources.Load(path);
            resourcesObjects.Add(path, obj);
            return obj;
        }
    }

}
