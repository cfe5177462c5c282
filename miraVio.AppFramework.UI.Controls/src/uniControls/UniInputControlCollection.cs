/*
 * Mirrors the plain control collection for IUniInputControl items: a list kept in insertion order
 * with no duplicate entries, exposed for foreach through a typed and an untyped enumerator that
 * both yield the same sequence.
 */
namespace miraVio.AppFramework.UI.Controls.uniControls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class UniInputControlCollection : IEnumerable<IUniInputControl>
    {
        private List<IUniInputControl> _uniControls = new List<IUniInputControl>();

        public void Add(IUniInputControl control)
        {
            // A second Add of an equal control is ignored.
            if (!this._uniControls.Contains(control))
            {
                this._uniControls.Add(control);
            }
        }

        public void Clear()
        {
            this._uniControls.Clear();
        }

        public IEnumerator<IUniInputControl> GetEnumerator()
        {
            foreach (IUniInputControl uctl in this._uniControls)
            {
                yield return uctl;
            }
        }

        public bool Remove(IUniInputControl control)
        {
            // Returns false when the control is not in the list, leaving the collection unchanged.
            return this._uniControls.Remove(control);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (IUniInputControl uctl in this._uniControls)
            {
                yield return uctl;
            }
        }
    }
}
