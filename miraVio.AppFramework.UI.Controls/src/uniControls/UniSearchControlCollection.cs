/*
 * Holds a duplicate-free list of IUniControl items plus its own cursor, so callers can step
 * through the controls one at a time with MoveNext, Current and Reset as well as with foreach. The
 * cursor starts at -1 and is shared by all callers of this instance; foreach uses separate
 * iterators and never moves it.
 */
namespace miraVio.AppFramework.UI.Controls.uniControls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class UniSearchControlCollection : IEnumerable<IUniControl>
    {
        private List<IUniControl> _uniControls = new List<IUniControl>();
        private int position = -1;

        public void Add(IUniControl control)
        {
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

        public bool MoveNext()
        {
            this.position++;
            // The cursor wraps: with two controls, successive calls give positions 0 and 1 (true),
            // then 2 (false), then back to 0 (true).
            if (this.position >= (this._uniControls.Count + 1))
            {
                this.position = 0;
            }
            return (this.position < this._uniControls.Count);
        }

        public bool Remove(IUniControl control)
        {
            return this._uniControls.Remove(control);
        }

        public void Reset()
        {
            this.position = -1;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (IUniControl uctl in this._uniControls)
            {
                yield return uctl;
            }
        }

        public int Count
        {
            get
            {
                return this._uniControls.Count;
            }
        }

        /// <summary>
        /// Read this only after MoveNext returned true; Remove and Clear leave the cursor where it
        /// is, so it may then point at a different item or past the end.
        /// </summary>
        public object Current
        {
            get
            {
                try
                {
                    return this._uniControls[this.position];
                }
                catch (IndexOutOfRangeException)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        public int GetPostion
        {
            get
            {
                return this.position;
            }
        }
    }
}
