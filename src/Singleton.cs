/*
 * Creates one shared T for each closed type on the first read of Instance, with double-checked
 * locking on a static object so that concurrent first reads construct it only once; Init just
 * forces that creation early.
 */
using UnityEngine;

/// <summary>
/// 描述：单例类的实现
/// 注意：单例类的无参构造函数不能少
/// 使用方式：在需要访问单例类的地方调用Instance访问
/// </summary>
/// <typeparam name="T"></typeparam>
public class Singleton<T> where T:new()
{
    private static readonly object sync = new object();
    private static T instance;
    public static T Instance {
        get {
            if (instance == null)
            {
                lock (sync)
                {
                    if (instance == null)
                    {
                        instance = new T();
                    }
                }
            }
            return instance;
        }
    }

    public static T Init()
    {
        return Instance;
    }
}
