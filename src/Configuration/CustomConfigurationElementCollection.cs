using System.Configuration;
using System.Collections.Generic;
using System.Collections;

namespace Talnonex.AccuMark.Configuration
{
    /// <summary>
    /// Elements are keyed by Name from IConfigurationElementInfo. The new() constraint lets the
    /// configuration system create each T while it reads the file.
    /// </summary>
    public class CustomConfigurationElementCollection<T> : ConfigurationElementCollection, IEnumerable<T> where T : ConfigurationElement, IConfigurationElementInfo, new()
    {
        /// <summary>
        /// Construct an empty collection.
        /// </summary>
        internal CustomConfigurationElementCollection()
        { }

        /// <summary>
        /// CollectionType
        /// </summary>
        public override ConfigurationElementCollectionType CollectionType
        {
            // In the configuration file, entries are written as add, remove and clear child
            // elements.
            get { return ConfigurationElementCollectionType.AddRemoveClearMap; }
        }

        /// <summary>
        /// Create a new custom configuration element.
        /// </summary>
        protected override ConfigurationElement CreateNewElement()
        {
            return new T();
        }

        protected override ConfigurationElement CreateNewElement(string elementName)
        {
			// The new element starts with Name already set to elementName.
			var element = new T {Name = elementName};
	        return element;
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // The key is Name, so an element that is not a T throws InvalidCastException here.
            return ((T)element).Name;
        }

        /// <summary>
        /// Add a new custom configuration element to the collection.
        /// </summary>
        public void Add(T element)
        {
            this.BaseAdd(element);

        }
        /// <summary>
        /// Access elements by index.
        /// </summary>
        public T this[int index]
        {
            get
            {
                return (T)BaseGet(index);
            }
            set
            {
                // The old element is removed first, so the new one takes the same position.
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }

        /// <summary>
        /// Access elements by ID key.
        /// </summary>
        public new T this[string name]
        {
            get
            {
                return (T)BaseGet(name);
            }
        }

        /// <summary>
        /// Get the index for the element.
        /// </summary>
        public int IndexOf(T element)
        {
            return BaseIndexOf(element);
        }

        /// <summary>
        /// Remove a custom configuration element.
        /// </summary>
        public void Remove(T element)
        {
            // An element that is not in the collection is ignored. Removal goes by Name, not by
            // reference.
            if (BaseIndexOf(element) >= 0)
                BaseRemove(element.Name);
        }

        /// <summary>
        /// Remove a custom configuration element by index.
        /// </summary>
        public void RemoveAt(int index)
        {
            BaseRemoveAt(index); 
        }

        /// <summary>
        /// Clear all custom configuration elements in the collection.
        /// </summary>
        public void Clear()
        {
            BaseClear();
        }

        /// <summary>
        /// This hides the non-generic enumerator and yields typed elements in index order.
        /// </summary>
        public new IEnumerator<T> GetEnumerator()
        {
            for (int index = 0; index < Count; ++index)
                yield return this[index];
        }
    }
}
