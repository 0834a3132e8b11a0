using System.Collections.Generic;

namespace sellalia
{
    /// <summary>
    /// A growable list with the names of the C++ std::vector that the board code was written
    /// against; arraylist is the list itself, for Count, AddRange, Remove and foreach.
    /// </summary>
    public class vector<T>
    {
        public List<T> arraylist = new List<T>();

        public T this[int index]
        {
            get { return arraylist[index]; }
        }

        public int size()
        {
            return arraylist.Count;
        }

        public void push_back(T item)
        {
            arraylist.Add(item);
        }

        public T back()
        {
            return arraylist[arraylist.Count - 1];
        }

        public void clear()
        {
            arraylist.Clear();
        }
    }
}
