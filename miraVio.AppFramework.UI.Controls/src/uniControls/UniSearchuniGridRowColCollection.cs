/*
 * Keeps a duplicate-free list of strings, compared by value, with a cursor stepped by MoveNext
 * that wraps around in the same way as the search control collection. Unlike that class it has no
 * enumerator, and reading Current can itself move the cursor.
 */
namespace miraVio.AppFramework.UI.Controls.uniControls
{
    using System;
    using System.Collections;

    public class UniSearchuniGridRowColCollection
    {
        private ArrayList _uniControls = new ArrayList();
        private int position = -1;

        public void Add(string control)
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

        public bool MoveNext()
        {
            this.position++;
            if (this.position >= (this._uniControls.Count + 1))
            {
                this.position = 0;
            }
            return (this.position < this._uniControls.Count);
        }

        public void Remove(string control)
        {
            this._uniControls.Remove(control);
        }

        public void Reset()
        {
            this.position = -1;
        }

        public int Count
        {
            get
            {
                return this._uniControls.Count;
            }
        }

        public object Current
        {
            get
            {
                try
                {
                    // At position Count, reached when MoveNext returned false, Current resets the
                    // cursor to 0 and returns the first string; with two strings, the next
                    // MoveNext then gives position 1.
                    if (this.position < this._uniControls.Count)
                    {
                        return this._uniControls[this.position];
                    }
                    this.position = 0;
                    return this._uniControls[this.position];
                }
                catch (IndexOutOfRangeException)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// Exposes the raw cursor, which is -1 before the first MoveNext or after Reset.
        /// </summary>
        public int GetPostion
        {
            get
            {
                return this.position;
            }
        }
    }
}
