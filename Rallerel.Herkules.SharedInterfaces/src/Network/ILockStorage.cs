/*
 * Holds LockMessage entries, read as an array per lock group, singly by lock id, or by group and
 * id together. Entries are removed by message or by id.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.Network
{
    public interface ILockStorage
    {
        LockMessage[] this[string lockGroup] { get; }
        LockMessage this[Guid lockId] { get; }
        LockMessage this[string lockGroup, Guid lockId] { get; }

        void Add(LockMessage message);
        void Remove(LockMessage message);
        void Remove(Guid lockId);
    }
}
