/*
 * Exposes one shared, lazily created set of lists, one per kind of game content, which UnitCatalog
 * passes to LegacyUnits.Build. Each list answers reads by index through a LegacyTemplates function
 * given at construction. Items added at run time go to a separate private list, and counting,
 * searching and enumeration use only that list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Landfall.TABS;
using UnityEngine;

namespace AncientWars.Legacy
{
    internal sealed class LegacyDatabase
    {
        private static LegacyDatabase _instance;
        /// <summary>
        /// The instance is created on the first call and reused after that, so every caller sees
        /// the same lists and the same appended items.
        /// </summary>
        public static LegacyDatabase GetDatabase() { return _instance ?? (_instance = new LegacyDatabase()); }

        public readonly LegacyList<GameObject> CombatMoves = new LegacyList<GameObject>(LegacyTemplates.MoveByIndex);
        public readonly LegacyList<GameObject> Weapons = new LegacyList<GameObject>(LegacyTemplates.WeaponByIndex);
        public readonly LegacyList<GameObject> UnitBases = new LegacyList<GameObject>(LegacyTemplates.BaseByIndex);
        public readonly LegacyList<GameObject> CharacterProps = new LegacyList<GameObject>(LegacyTemplates.ClothingByIndex);
        public readonly LegacyList<UnitBlueprint> Units = new LegacyList<UnitBlueprint>(LegacyTemplates.BlueprintByIndex);
        public readonly LegacyList<Faction> Factions = new LegacyList<Faction>(LegacyTemplates.FactionByIndex);
    }

    internal sealed class LegacyList<T> : IList<T> where T : class
    {
        private readonly Func<int, T> resolve;
        private readonly List<T> appended = new List<T>();
        public LegacyList(Func<int, T> resolver) { resolve = resolver; }
        public T this[int index]
        {
            // Reads never touch the appended items: a non-negative index goes straight to the
            // resolver, so Count can be 0 while this[5] still returns whatever the resolver
            // yields, and a missing resolver gives null.
            get { if (index < 0) throw new IndexOutOfRangeException("legacy index " + index); return resolve == null ? null : resolve(index); }
            set { appended.Add(value); }
        }
        /// <summary>
        /// Null items are dropped, so Count only grows for real items.
        /// </summary>
        public void Add(T item) { if (item != null) appended.Add(item); }
        public void Clear() { appended.Clear(); }
        public bool Contains(T item) { return appended.Contains(item); }
        public void CopyTo(T[] array, int arrayIndex) { appended.CopyTo(array, arrayIndex); }
        public int Count { get { return appended.Count; } }
        public bool IsReadOnly { get { return false; } }
        public int IndexOf(T item) { return appended.IndexOf(item); }
        public void Insert(int index, T item) { appended.Insert(index, item); }
        public bool Remove(T item) { return appended.Remove(item); }
        public void RemoveAt(int index) { appended.RemoveAt(index); }
        public IEnumerator<T> GetEnumerator() { foreach (T item in appended) yield return item; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
