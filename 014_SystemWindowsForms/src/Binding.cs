using System;
using System.Collections;
using System.ComponentModel;

namespace System.Windows.Forms
{
    /// <summary>
    /// A data member such as "Orders.Date": BindingPath is "Orders", BindingField is "Date".
    /// </summary>
    public struct BindingMemberInfo
    {
        string m_strPath;
        string m_strField;

        public BindingMemberInfo(string dataMember)
        {
            dataMember = dataMember ?? "";
            int i = dataMember.LastIndexOf('.');
            m_strPath = i < 0 ? "" : dataMember.Substring(0, i);
            m_strField = dataMember.Substring(i + 1);
        }

        public string BindingPath { get { return m_strPath ?? ""; } }
        public string BindingField { get { return m_strField ?? ""; } }
        public string BindingMember { get { return BindingPath.Length > 0 ? BindingPath + "." + BindingField : BindingField; } }
    }

    /// <summary>
    /// One currency manager per data source and data member, shared by the controls of a form.
    /// </summary>
    public class BindingContext
    {
        Hashtable m_htmgr = new Hashtable();

        static IList _List(object src)
        {
            return src is IListSource ? ((IListSource)src).GetList() : (IList)src;
        }

        /// <summary>
        /// A data member names a list property of the current item of its parent member's list.
        /// </summary>
        public CurrencyManager this[object dataSource, string dataMember]
        {
            get
            {
                dataMember = dataMember ?? "";
                DictionaryEntry key = new DictionaryEntry(dataSource, dataMember.ToLowerInvariant());
                CurrencyManager mgr = (CurrencyManager)m_htmgr[key];
                if (mgr == null)
                {
                    if (dataMember.Length == 0)
                        mgr = new CurrencyManager(_List(dataSource));
                    else
                    {
                        BindingMemberInfo info = new BindingMemberInfo(dataMember);
                        CurrencyManager parent = this[dataSource, info.BindingPath];
                        PropertyDescriptor prop = parent.GetItemProperties().Find(info.BindingField, true);
                        if (prop == null || parent.Position < 0)
                            throw new ArgumentException();
                        mgr = new CurrencyManager(_List(prop.GetValue(parent.List[parent.Position])));
                    }
                    m_htmgr[key] = mgr;
                }
                return mgr;
            }
        }

        internal static void UpdateBinding(BindingContext newBindingContext, Binding binding)
        {
        }
    }

    /// <summary>
    /// The position in a list. A list that reports its changes passes them on as ItemChanged.
    /// </summary>
    public class CurrencyManager
    {
        IList m_list;
        int m_iPos;

        public event ItemChangedEventHandler ItemChanged;
        public event EventHandler PositionChanged;

        internal CurrencyManager(IList list)
        {
            m_list = list;
            m_iPos = list.Count > 0 ? 0 : -1;
            if (list is IBindingList)
                ((IBindingList)list).ListChanged += new ListChangedEventHandler(_ListChanged);
        }

        void _ListChanged(object sender, ListChangedEventArgs e)
        {
            if (m_iPos >= m_list.Count)
                Position = m_list.Count - 1;
            else if (m_iPos < 0 && m_list.Count > 0)
                Position = 0;
            if (ItemChanged != null)
                ItemChanged(this, new ItemChangedEventArgs(e.ListChangedType == ListChangedType.ItemChanged ? e.NewIndex : -1));
        }

        public IList List
        {
            get { return m_list; }
        }

        /// <summary>
        /// Kept inside the list; -1 only while the list is empty.
        /// </summary>
        public int Position
        {
            get { return m_iPos; }
            set
            {
                value = Math.Max(Math.Min(value, m_list.Count - 1), m_list.Count > 0 ? 0 : -1);
                if (value != m_iPos)
                {
                    m_iPos = value;
                    if (PositionChanged != null)
                        PositionChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The properties of the list's item type, or of its first item when the type says none.
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties()
        {
            if (m_list is ITypedList)
                return ((ITypedList)m_list).GetItemProperties(null);
            Type type = m_list.GetType();
            type = type.IsArray ? type.GetElementType() : type.GetProperty("Item", new Type[] { typeof(int) })?.PropertyType;
            if ((type == null || type == typeof(object)) && m_list.Count > 0)
                return TypeDescriptor.GetProperties(m_list[0]);
            return TypeDescriptor.GetProperties(type ?? typeof(object));
        }
    }

    /// <summary>
    /// The bindings of a control's properties to data.
    /// </summary>
    public class ControlBindingsCollection
    {
        ArrayList m_rgbinding = new ArrayList();

        internal ControlBindingsCollection(Control control)
        {
        }

        public int Count
        {
            get { return m_rgbinding.Count; }
        }

        public Binding this[int index]
        {
            get { return (Binding)m_rgbinding[index]; }
        }

        public void Clear()
        {
            m_rgbinding.Clear();
        }
    }

    public class Binding
    {
    }

    public class BindingCompleteEventArgs : EventArgs
    {
    }

    public class BindingManagerDataErrorEventArgs : EventArgs
    {
    }
}
