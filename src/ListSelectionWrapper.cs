using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// A list of selectable wrappers around the items of a source list, to bind to a
    /// CheckBoxComboBox: each wrapper is named by the given property (or DataRow column) of its
    /// item and carries a Selected flag; NameConcatenated joins the names of the selected ones.
    /// </summary>
    public class ListSelectionWrapper<T> : List<ObjectSelectionWrapper<T>>
    {
        public ListSelectionWrapper(IEnumerable source, string usePropertyAsDisplayName)
        {
            DisplayNameProperty = usePropertyAsDisplayName;
            foreach (T item in source)
                Add(new ObjectSelectionWrapper<T>(item, this));
        }

        public string DisplayNameProperty { get; private set; }

        public string SelectedNames
        {
            get { return string.Join(", ", this.Where(w => w.Selected).Select(w => w.Name)); }
        }
    }

    /// <summary>
    /// One item of a ListSelectionWrapper.
    /// </summary>
    public class ObjectSelectionWrapper<T>
    {
        private readonly ListSelectionWrapper<T> _Container;

        public ObjectSelectionWrapper(T item, ListSelectionWrapper<T> container)
        {
            Item = item;
            _Container = container;
        }

        public T Item { get; private set; }

        public bool Selected { get; set; }

        public string Name
        {
            get
            {
                string property = _Container.DisplayNameProperty;
                DataRow row = Item as DataRow;
                if (row != null && !string.IsNullOrEmpty(property))
                    return row[property].ToString();
                PropertyDescriptor descriptor = string.IsNullOrEmpty(property) ? null : TypeDescriptor.GetProperties(Item)[property];
                return descriptor != null ? System.Convert.ToString(descriptor.GetValue(Item)) : System.Convert.ToString(Item);
            }
        }

        public string NameConcatenated
        {
            get { return _Container.SelectedNames; }
        }
    }
}
