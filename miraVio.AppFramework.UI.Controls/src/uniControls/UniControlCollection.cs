/*
 * Keeps an ordered set of IUniControl references: Add appends a control only when the list does
 * not already contain an equal one, Remove drops it, and both enumerators walk the list in
 * insertion order.
 */
namespace miraVio.AppFramework.UI.Controls.uniControls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class UniControlCollection : IEnumerable<IUniControl>
    {
        private List<IUniControl> _uniControls = new List<IUniControl>();

        public void Add(IUniControl control)
        {
            // Equality is decided by Contains, so adding the same control twice leaves a single
            // entry.
            if (!this._uniControls.Contains(control))
            {
                this._uniControls.Add(control);
            }
        }

        public void Clear()
        {
            this._uniControls.Clear();
        }

        public IEnumerator<IUniControl> GetEnumerator()
        {
            foreach (IUniControl uctl in this._uniControls)
            {
                yield return uctl;
            }
        }

        public bool Remove(IUniControl control)
        {
            return this._uniControls.Remove(control);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (IUniControl uctl in this._uniControls)
            {
                yield return uctl;
            }
        }
    }
}
