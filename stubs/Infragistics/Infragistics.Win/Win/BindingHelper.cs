// Stand-in for the Infragistics control suite (Infragistics.Win.BindingHelper): only the members the project calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace Infragistics.Win
{
    /// <summary>Resolves a data source and member to a list, and a list to its item properties.</summary>
    internal static class BindingHelper
    {
        /// <summary>The list a data source and member stand for (a table of a data set, a child list, or the source itself).</summary>
        public static IList GetList(object dataSource, string dataMember)
        {
            // A binding source without a member over a data set shows, as the data set itself, its first table.
            System.Windows.Forms.BindingSource binding = dataSource as System.Windows.Forms.BindingSource;
            if (binding != null && string.IsNullOrEmpty(dataMember) && string.IsNullOrEmpty(binding.DataMember)
                && binding.DataSource is IListSource && ((IListSource)binding.DataSource).ContainsListCollection)
                return GetList(binding.DataSource, null);
            object current = dataSource;
            IListSource source = current as IListSource;
            if (source != null)
            {
                current = source.GetList();
                // A data set bound without a member shows its first table.
                if (source.ContainsListCollection && string.IsNullOrEmpty(dataMember) && current is ITypedList)
                {
                    PropertyDescriptorCollection lists = ((ITypedList)current).GetItemProperties(null);
                    IList holder = current as IList;
                    if (lists.Count > 0 && holder != null && holder.Count > 0) return lists[0].GetValue(holder[0]) as IList;
                }
            }
            if (!string.IsNullOrEmpty(dataMember))
                foreach (string part in dataMember.Split('.'))
                {
                    IList list = current as IList;
                    if (list != null)
                    {
                        PropertyDescriptor child = GetItemProperties(list).Find(part, true);
                        if (child == null || list.Count == 0) return null;
                        current = child.GetValue(list[0]);
                    }
                    else if (current != null)
                    {
                        PropertyDescriptorCollection properties = current is ITypedList ? ((ITypedList)current).GetItemProperties(null) : TypeDescriptor.GetProperties(current);
                        PropertyDescriptor property = properties.Find(part, true);
                        if (property == null) return null;
                        current = property.GetValue(current);
                    }
                    if (current is IListSource) current = ((IListSource)current).GetList();
                }
            return current as IList;
        }

        /// <summary>The properties of the items of a list's child list (a relation of a data view).</summary>
        public static PropertyDescriptorCollection GetChildItemProperties(IList list, PropertyDescriptor childList)
        {
            // A binding source that stands over a type (a designer's DataSource = typeof(...), no list yet): Mono's
            // cannot follow a list accessor there, so the child list's items are those of the property's type.
            System.Windows.Forms.BindingSource source = list as System.Windows.Forms.BindingSource;
            if (source != null && source.DataSource is Type)
                return System.Windows.Forms.ListBindingHelper.GetListItemProperties(childList.PropertyType);
            if (list is ITypedList) return ((ITypedList)list).GetItemProperties(new[] { childList });
            if (list != null && list.Count > 0) return GetItemProperties(childList.GetValue(list[0]) as IList);
            return PropertyDescriptorCollection.Empty;
        }

        /// <summary>The properties of a list's items.</summary>
        public static PropertyDescriptorCollection GetItemProperties(IList list)
        {
            if (list == null) return PropertyDescriptorCollection.Empty;
            // a binding source over a list source's type (a designer's typed table or data set and member) has that list's items, as on .NET;
            // Mono's binding source gives the type's own properties
            System.Windows.Forms.BindingSource binding = list as System.Windows.Forms.BindingSource;
            Type sourceType = binding == null ? null : binding.DataSource as Type;
            if (sourceType != null && typeof(IListSource).IsAssignableFrom(sourceType))
                return GetItemProperties(GetList(Activator.CreateInstance(sourceType), binding.DataMember));
            // a binding source over another's member (a master's relation) has that member's items, as on .NET, also while
            // the master has no row; Mono's then gives an untyped empty list
            ITypedList master = binding == null || string.IsNullOrEmpty(binding.DataMember) ? null : binding.DataSource as ITypedList;
            PropertyDescriptor member = master == null ? null : master.GetItemProperties(null).Find(binding.DataMember, true);
            if (member != null) return master.GetItemProperties(new[] { member });
            if (list is ITypedList) return ((ITypedList)list).GetItemProperties(null);
            if (list.Count > 0 && list[0] != null) return TypeDescriptor.GetProperties(list[0]);
            PropertyInfo indexer = list.GetType().GetProperty("Item", new[] { typeof(int) });
            if (indexer != null && indexer.PropertyType != typeof(object)) return TypeDescriptor.GetProperties(indexer.PropertyType);
            return PropertyDescriptorCollection.Empty;
        }
    }
}
