/*
 * Keeps an ordered list of option structures and turns it into, and back from, a dictionary keyed
 * by "Count" and item index. Add, Remove and RemoveAt call the OnItemAdded and OnItemRemoved hooks
 * after the list has changed. Deserialize also goes through RemoveAt and Add, so a subclass sees
 * every item that loading drops or creates. Items that stay keep their instances.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A list of options. Serialized as a DictionaryStringObject holding "Count" and the items
    /// under "0" to "Count - 1". Loading changes the existing items in place, adds new items for
    /// the extra entries and removes the items past Count.
    /// </summary>
    public class BaseOptionList<T> : IBaseOptionStructure, IEnumerable<T> where T : IBaseOptionStructure, new()
    {
        private const string COUNT_NAME = "Count";
        /// <summary>
        /// An item's position is also its serialized key, so order matters.
        /// </summary>
        private readonly List<T> m_oItems = new List<T>();

        public int Count
        {
            get
            {
                return m_oItems.Count;
            }
        }

        public T this[int Index]
        {
            get
            {
                return m_oItems[Index];
            }
        }

        public void Add(T Item)
        {
            m_oItems.Add(Item);
            // The hook runs after the item is already in the list.
            OnItemAdded(Item);
        }

        public bool Remove(T Item)
        {
            // Only the first equal item is removed; if none matches, no hook runs.
            if (!m_oItems.Remove(Item))
            {
                return false;
            }
            OnItemRemoved(Item);
            return true;
        }

        public void RemoveAt(int Index)
        {
            // Read before removal so the hook gets the removed item; an out-of-range index throws
            // before anything changes.
            T TheItem = m_oItems[Index];
            m_oItems.RemoveAt(Index);
            OnItemRemoved(TheItem);
        }

        protected virtual void OnItemAdded(T Item)
        {
        }

        protected virtual void OnItemRemoved(T Item)
        {
        }

        public IEnumerator<T> GetEnumerator()
        {
            return m_oItems.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_oItems.GetEnumerator();
        }

        public object Serialize()
        {
            var TheValue = new DictionaryStringObject();
            TheValue[COUNT_NAME] = m_oItems.Count.ToString(CultureInfo.InvariantCulture);
            for (int Index = 0; Index < m_oItems.Count; Index++)
            {
                // Three items give the keys "Count" = "3", "0", "1" and "2".
                TheValue[Index.ToString(CultureInfo.InvariantCulture)] = m_oItems[Index].Serialize();
            }
            return TheValue;
        }

        public void Deserialize(object TheValue)
        {
            var TheDictionary = TheValue as DictionaryStringObject;
            object CountValue;
            int NewCount;
            if (TheDictionary == null || !TheDictionary.TryGetValue(COUNT_NAME, out CountValue)
                || !int.TryParse(System.Convert.ToString(CountValue, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out NewCount))
            {
                // Input of the wrong type, with no count or with an unreadable count, leaves the
                // list untouched.
                return;
            }

            // Trimming from the end keeps the surviving items at their indices: five items with
            // Count "3" lose items 4 and 3, then items 0 to 2 are reloaded.
            while (m_oItems.Count > NewCount)
            {
                RemoveAt(m_oItems.Count - 1);
            }
            for (int Index = 0; Index < NewCount; Index++)
            {
                // Index reaches Count only when the list is short, so one default item is appended
                // and lands exactly at Index.
                if (Index == m_oItems.Count)
                {
                    Add(new T());
                }
                object ItemValue;
                // If an index key is missing, that item keeps its current or default value.
                if (TheDictionary.TryGetValue(Index.ToString(CultureInfo.InvariantCulture), out ItemValue))
                {
                    m_oItems[Index].Deserialize(ItemValue);
                }
            }
        }
    }
}
