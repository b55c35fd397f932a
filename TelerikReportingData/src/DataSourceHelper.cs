/*
 * Turns a data source object and an optional data member name into an IEnumerable. An IDataAdapter
 * is first run into a new DataSet. IEnumerable sources are returned as they are. An IListSource
 * yields its list directly, or, when it holds a list of lists, the member named by dataMember, or
 * its first member. Anything else resolves to null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Data;

namespace Telerik.Reporting.Data
{
    /// <summary>
    /// Provides static functions used to work with data sources.
    /// </summary>
    internal sealed class DataSourceHelper
    {
        #region Public Static Methods

        /// <summary>
        /// Resolves the <paramref name="dataSource"/> and the <paramref name="dataMember"/> to the corresponding <see cref="IEnumerable"/> implementation.
        /// </summary>
        /// <param name="dataSource">The data source object.</param>
        /// <param name="dataMember">The data member.</param>
        public static IEnumerable ResolveDataSource(Object dataSource, String dataMember)
        {
            // After this step a data adapter has become a filled DataSet, which reaches the
            // IListSource branch because DataSet is not itself IEnumerable.
            dataSource = Preprocess(dataSource);

            if (null == dataSource)
                return null;

            if (dataSource is IEnumerable)
            {
                return (IEnumerable)dataSource;
            }

            IListSource listSource = dataSource as IListSource;
            if (null != listSource)
            {
                IList list = listSource.GetList();
                // A source such as a DataTable reports no list collection, so its list is returned
                // directly.
                if (!listSource.ContainsListCollection)
                {
                    return list;
                }

                ITypedList tList = list as ITypedList;
                if (null != tList)
                {
                    PropertyDescriptorCollection pdc = tList.GetItemProperties(new PropertyDescriptor[] { });
                    if (null != pdc && pdc.Count > 0)
                    {
                        PropertyDescriptor descriptor = null;
                        if (String.IsNullOrEmpty(dataMember))
                        {
                            // An empty or null data member falls back to the first described
                            // member.
                            descriptor = pdc[0];
                        }
                        else
                        {
                            descriptor = pdc.Find(dataMember, true);
                        }
                        if (null != descriptor)
                        {
                            // The member value is read from the list's first element and must
                            // itself be a list.
                            Object instance = list[0];
                            Object instanceProperty = descriptor.GetValue(instance);

                            if (instanceProperty is IEnumerable)
                            {
                                return (IEnumerable)instanceProperty;
                            }
                            else
                            {
                                // A member that exists but does not hold a list gets this error; a
                                // member that cannot be found gets the one below.
                                throw new InvalidOperationException(SRErrors.DataSourceNoDataMemberList);
                            }
                        }
                    }

                    throw new InvalidOperationException(SRErrors.DataSourceNoDataMember);
                }
            }

            // Also reached for an IListSource of lists whose list is not an ITypedList.
            return null;
        }

        /// <summary>
        /// Fill runs the adapter into a new DataSet, so every call produces a fresh, separately
        /// filled DataSet.
        /// </summary>
        static object Preprocess(object dataSource)
        {
            if (dataSource is IDataAdapter)
            {
                DataSet dataset = new DataSet();
                ((IDataAdapter)dataSource).Fill(dataset);
                return dataset;
            }

            return dataSource;
        }

        #endregion
    }
}
