// Stand-in for the EZObjectPools asset, which no registry serves: a small working pool written from its caller.
using System.Collections.Generic;
using UnityEngine;

namespace EZObjectPools;

public class EZObjectPool
{
    public List<GameObject> ObjectList = new();
    GameObject template;
    bool autoResize;

    /// <summary>
    /// Ignores _name, _instantiateImmediate and _shared, which the real asset uses for name-shared
    /// pools and gradual instantiation.
    /// </summary>
    public static EZObjectPool CreateObjectPool(GameObject _template, string _name, int _size, bool _autoResize, bool _instantiateImmediate, bool _shared)
    {
        var pool = new EZObjectPool { template = _template, autoResize = _autoResize };
        for (int i = 0; i < _size; i++) pool.Add().SetActive(false);
        return pool;
    }

    GameObject Add()
    {
        ObjectList.Add(Object.Instantiate(template, new Vector3(), Quaternion.identity));
        return ObjectList[^1];
    }

    public bool TryGetNextObject(Vector3 _position, Quaternion _rotation, out GameObject _obj)
    {
        _obj = ObjectList.Find(o => !o.activeSelf) ?? (autoResize ? Add() : null);
        if (_obj == null) return false;
        _obj.transform.position = _position;
        _obj.transform.rotation = _rotation;
        _obj.SetActive(true);
        return true;
    }
}
