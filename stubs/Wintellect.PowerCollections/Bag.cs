// Stand-in for Wintellect Power Collections' Bag<T> (the package is not served here): a multiset
// that counts equal items under the comparer it is given.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Wintellect.PowerCollections
{
    public class Bag<T> : IEnumerable<T>
    {
        private readonly IEqualityComparer<T> comparer;
        private readonly Dictionary<T, List<T>> items;
        private int count;

        public Bag(IEqualityComparer<T> equalityComparer)
        {
            if (equalityComparer == null) throw new ArgumentNullException("equalityComparer");
            comparer = equalityComparer;
            items = new Dictionary<T, List<T>>(equalityComparer);
        }

        public Bag(IEnumerable<T> collection, IEqualityComparer<T> equalityComparer)
            : this(equalityComparer)
        {
            AddMany(collection);
        }

        public int Count
        {
            get { return count; }
        }

        public void Add(T item)
        {
            List<T> copies;
            if (!items.TryGetValue(item, out copies))
            {
                copies = new List<T>();
                items.Add(item, copies);
            }
            // Each equal item is kept as added, so enumeration yields every copy; the library
            // keeps the first item added as representative with a count, and yields that one
            // repeatedly.
            copies.Add(item);
            count++;
        }

        public void AddMany(IEnumerable<T> collection)
        {
            foreach (T item in collection) Add(item);
        }

        public bool Contains(T item)
        {
            return items.ContainsKey(item);
        }

        /// <summary>How many items equal to <paramref name="item"/> the bag holds.</summary>
        public int NumberOfCopies(T item)
        {
            List<T> copies;
            return items.TryGetValue(item, out copies) ? copies.Count : 0;
        }

        public IEnumerator<T> GetEnumerator()
        {
            foreach (List<T> copies in items.Values)
                foreach (T item in copies)
                    yield return item;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool IsEqualTo(Bag<T> otherBag)
        {
            return count == otherBag.count && IsSubsetOf(otherBag);
        }

        /// <summary>
        /// No check that both bags share a comparer, whereas the library's comparisons throw
        /// InvalidOperationException when they differ.
        /// </summary>
        public bool IsSubsetOf(Bag<T> otherBag)
        {
            if (count > otherBag.count) return false;
            foreach (KeyValuePair<T, List<T>> pair in items)
                if (pair.Value.Count > otherBag.NumberOfCopies(pair.Key)) return false;
            return true;
        }

        public bool IsProperSubsetOf(Bag<T> otherBag)
        {
            return count < otherBag.count && IsSubsetOf(otherBag);
        }

        public bool IsSupersetOf(Bag<T> otherBag)
        {
            return otherBag.IsSubsetOf(this);
        }

        public bool IsProperSupersetOf(Bag<T> otherBag)
        {
            return otherBag.IsProperSubsetOf(this);
        }

        public bool IsDisjointFrom(Bag<T> otherBag)
        {
            foreach (T key in items.Keys)
                if (otherBag.Contains(key)) return false;
            return true;
        }

        /// <summary>Items in both bags, each as often as the smaller count; this bag's copies are kept.</summary>
        public Bag<T> Intersection(Bag<T> otherBag)
        {
            var result = new Bag<T>(comparer);
            foreach (KeyValuePair<T, List<T>> pair in items)
            {
                int keep = Math.Min(pair.Value.Count, otherBag.NumberOfCopies(pair.Key));
                for (int i = 0; i < keep; i++) result.Add(pair.Value[i]);
            }
            return result;
        }

        /// <summary>This bag's items less as many copies as the other bag holds.</summary>
        public Bag<T> Difference(Bag<T> otherBag)
        {
            var result = new Bag<T>(comparer);
            foreach (KeyValuePair<T, List<T>> pair in items)
            {
                int keep = pair.Value.Count - otherBag.NumberOfCopies(pair.Key);
                for (int i = 0; i < keep; i++) result.Add(pair.Value[i]);
            }
            return result;
        }
    }
}
