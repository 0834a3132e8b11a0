using System.Collections.Generic;

namespace sellalia
{
    /// <summary>
    /// A map with the names of the C++ hash_map that the board code was written against; hashmap
    /// is the dictionary itself. find returns default(TValue) for a missing key.
    /// </summary>
    public class hash_map<TKey, TValue>
    {
        public Dictionary<TKey, TValue> hashmap = new Dictionary<TKey, TValue>();

        public TValue find(TKey key)
        {
            TValue value;
            return hashmap.TryGetValue(key, out value) ? value : default(TValue);
        }

        public void insert(TKey key, TValue value) { hashmap[key] = value; }
        public void erase(TKey key) { hashmap.Remove(key); }
        public int size() { return hashmap.Count; }
        public void clear() { hashmap.Clear(); }
    }
}
