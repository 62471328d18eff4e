/*
 * Holds one collection entry: an id, its collection type and a retention flag, which the
 * constructor sets to false when omitted.
 */
using System;
using UniRx;
using UnityEngine;

public struct CollectionData
{
    public uint Id;
    public Cook2Network.CollectionType Type;
    public bool Retention;

    public CollectionData(uint id, Cook2Network.CollectionType type, bool retention = false)
    {
        Id = id;
        Type = type;
        Retention = retention;
    }
}
