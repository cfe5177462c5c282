/*
 * Groups framework controls by a category string. The manager keeps a dictionary from category to
 * control collection and creates a category's collection when its first control arrives. Remove
 * and clear calls on unknown categories do nothing, and GetCategory returns null for them.
 */
using System.Collections.Generic;
using miraVio.AppFramework.UI.Variables;

namespace miraVio.AppFramework.UI.Controls.uniControls
{
    public class UniControlCategoryCollection : Dictionary<string, UniControlCollection>
    {
        public UniControlCategoryCollection()
        {
        }
    }

    public sealed class UniControlCategoryCollectionManager
    {
        private UniControlCategoryCollection _categoryCollection = new UniControlCategoryCollection();
        public UniControlCategoryCollectionManager()
        {
        }

        /// <summary>
        /// Categories are dictionary keys compared with the default string comparer, so "Data" and
        /// "data" are separate categories.
        /// </summary>
        public void AddControl(string category, IUniControl control)
        {
            UniControlCollection list = null;

            if (_categoryCollection.ContainsKey(category)==false)
            {
                list = new UniControlCollection();
                _categoryCollection[category] = list;
            }
            else
            {
                list = _categoryCollection[category];
            }

            list.Add(control);
        }

        public void RemoveControl(string category, IUniControl control)
        {
            if (_categoryCollection.ContainsKey(category) == false)
            {
                return;
            }
            UniControlCollection list = _categoryCollection[category];
            list.Remove(control);
        }

        public UniControlCollection GetCategory(string category)
        {
            if (_categoryCollection.ContainsKey(category) == false)
            {
                return null;
            }
            return _categoryCollection[category];
        }

        /// <summary>
        /// Empties the list but keeps the key, so GetCategory afterwards returns an empty
        /// collection rather than null.
        /// </summary>
        public void ClearCategory(string category)
        {
            if (_categoryCollection.ContainsKey(category) == false)
            {
                return;
            }
            UniControlCollection list = _categoryCollection[category];
            list.Clear(); ;
        }
    }
}
