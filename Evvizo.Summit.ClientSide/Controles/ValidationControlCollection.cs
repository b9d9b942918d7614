/*
 * Stores ValidationControl entries and finds them by position or by a WinForms control, matching
 * the control's Name case-insensitively with a linear scan. Setting an unmatched control appends
 * the value, while reading one returns a new ValidationControl that is not added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Evvizo.Summit.ClientSide.Controles
{
    public class ValidationControlCollection : System.Collections.CollectionBase
    {
        public ValidationControl this[int ListIndex]
        {
            get { return (ValidationControl)List[ListIndex]; }
            set { List[ListIndex] = value; }
        }
        public ValidationControl this[object pControl]
        {
            get {
                if (GetIndex(((Control)pControl).Name) < 0) { return new ValidationControl(); }
                return (ValidationControl)List[GetIndex(((Control)pControl).Name)];
            }
            set {
                int idx = GetIndex(((Control)pControl).Name);
                if (idx < 0) { Add(value); } else { List[idx] = value; }
            }
        }
        private int GetIndex(string ControlName)
        {
            for (int i = 0; i <= Count - 1; i++)
            {
                // Each entry's ControlObj must be a Control or the cast throws; comparing
                // upper-cased names makes "txtName" match "TXTNAME".
                if (((Control)this[i].ControlObj).Name.ToUpper() == ControlName.ToUpper()) { return i; }
            }
            return -1;
        }
        public void Add(ValidationControl pControl)
        {
            // A null entry is ignored rather than stored.
            if (pControl != null) { List.Add(pControl); }
        }
        public void Remove(object pControl)
        {
            if (pControl != null)
            {
                Int32 i = GetIndex(((Control)pControl).Name);
                // Only the first entry with a matching name is removed.
                if (i >= 0) { List.RemoveAt(i); }
            }
        }
    }
}
