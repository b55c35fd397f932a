/*
 * Builds a MainTable from an arbitrary IEnumerable so that objects, primitive values or rows can
 * be handled as a DataTable. GetDataTable runs the work once. ParseProperties works out the
 * columns from an ITypedList, the enumerable's Int32 indexer type, or the first item. FillData
 * then adds one row per item plus an OriginalDataItem column. When the first item had to be read
 * to learn its type, that enumerator and item are kept, and AdvancedEnumerable/AdvancedEnumerator
 * replay the item before continuing, so the source is not enumerated from its start again.
 * ColumnCount reflects the parsed columns only after GetDataTable.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;

namespace Telerik.Reporting.Data
{
    /// <summary>
    /// Represents the <see cref="DataTable"/> that is generated from an <see cref="IEnumerable"/>.
    /// </summary>
    internal sealed class DataTableFromEnumerable
    {
        #region Inner Classes

        /// <summary>
        /// FillData's foreach casts every column of the table to this type, so every column added
        /// to the table must be a DataColumnEx.
        /// </summary>
        sealed class DataColumnEx : DataColumn
        {
            /// <summary>
            /// Set only for the single Item column made by CreateColumn(Type); FillData then stores
            /// the whole item in that column.
            /// </summary>
            bool isPrimitive = false;

            #region Public Properties

            /// <summary>
            /// Gets a value indicating whether the <see cref="DataColumn"/> contains primitive data.
            /// </summary>
            public bool IsPrimitive
            {
                get
                {
                    return isPrimitive;
                }

                set
                {
                    isPrimitive = value;
                }
            }

            #endregion

            #region Constructor(s)
            public DataColumnEx() : base()
            {
            }

            public DataColumnEx(string columnName) : base(columnName)
            {
            }

            public DataColumnEx(string columnName, Type dataType) : base(columnName, dataType)
            {
            }

            public DataColumnEx(string columnName, Type dataType, string expr) : base(columnName, dataType, expr)
            {
            }

            #endregion
        }

        /// <summary>
        /// Provides an enumerable which returns the data beinb added in the <see cref="DataTable"/>.
        /// </summary>
        sealed class AdvancedEnumerable : IEnumerable
        {
            #region Member Variables and Related Properties

            /// <summary>
            /// May already sit on the first item, because ParseProperties advanced it to read that
            /// item.
            /// </summary>
            private IEnumerator originalEnumerator;
            private Object firstDataItem;
            /// <summary>
            /// Created on the first GetEnumerator call and returned on every later call, so
            /// repeated loops over one instance share a position instead of starting over.
            /// </summary>
            IEnumerator currEnumerator = null;

            #endregion

            #region Constructor(s)

            /// <summary>
            /// Initializes a new instance of the <see cref="AdvancedEnumerable"/> class.
            /// </summary>
            /// <param name="originalEnumerator">The original enumerator.</param>
            /// <param name="firstDataItem">The first data item.</param>
            public AdvancedEnumerable(IEnumerator originalEnumerator, Object firstDataItem)
            {
                this.originalEnumerator = originalEnumerator;
                this.firstDataItem = firstDataItem;
            }

            #endregion

            #region IEnumerable Members

            public IEnumerator GetEnumerator()
            {
                if (null == currEnumerator)
                {
                    currEnumerator = new AdvancedEnumerator(originalEnumerator, firstDataItem);
                }
                return currEnumerator;
            }

            #endregion
        }

        /// <summary>
        /// Represents an enumerator over the data that is being added in the <see cref="DataTable"/>.
        /// </summary>
        sealed class AdvancedEnumerator : IEnumerator
        {
            #region Member Variables and Related Properties

            private IEnumerator originalEnumerator;
            private Object firstDataItem;
            /// <summary>
            /// isFirstMove lets the first MoveNext report the cached item without advancing the
            /// source enumerator.
            /// </summary>
            private bool isFirstMove = true;
            /// <summary>
            /// Keeps Current on the cached item until the following MoveNext.
            /// </summary>
            private bool currentIsFirst = true;

            #endregion

            #region Constructor(s)

            /// <summary>
            /// Initializes a new instance of the <see cref="AdvancedEnumerator"/> class.
            /// </summary>
            /// <param name="originalEnumerator">The original enumerator.</param>
            /// <param name="firstDataItem">The first data item.</param>
            public AdvancedEnumerator(IEnumerator originalEnumerator, Object firstDataItem)
            {
                this.originalEnumerator = originalEnumerator;
                this.firstDataItem = firstDataItem;
            }

            #endregion

            #region IEnumerator Members

            public bool MoveNext()
            {
                // Example: parsing read item A, so the source enumerator already sits on A. The
                // first call returns true here and Current yields A; the second call advances the
                // source to B.
                if (isFirstMove && null != firstDataItem)
                {
                    isFirstMove = false;
                    return true;
                }
                else
                {
                    currentIsFirst = false;
                    return originalEnumerator.MoveNext();
                }
            }

            /// <summary>
            /// When the source can rewind, the cached item is dropped and enumeration restarts from
            /// the source itself. When Reset throws, the exception is swallowed and only the flags
            /// are restored, so the next MoveNext reports the cached item again.
            /// </summary>
            public void Reset()
            {
                try
                {
                    originalEnumerator.Reset();
                    firstDataItem = null;
                }
                catch
                {
                    isFirstMove = true;
                    currentIsFirst = true;
                }
            }

            public Object Current
            {
                get
                {
                    // With no cached item, every read goes straight to the source enumerator.
                    if (currentIsFirst && null != firstDataItem)
                    {
                        return firstDataItem;
                    }
                    else
                        return originalEnumerator.Current;
                }
            }

            #endregion
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// The single table that GetDataTable hands out; columns and rows are added to this one
        /// instance.
        /// </summary>
        MainTable dataTable = new MainTable("MainTable");
        IEnumerable rawEnumerable;
        /// <summary>
        /// Set either by ParseProperties, after it read the first item, or lazily by the Enumerable
        /// property.
        /// </summary>
        IEnumerator rawEnumerator;
        /// <summary>
        /// First item read during parsing, kept so that it still becomes the first row.
        /// </summary>
        object firstDataItem;
        /// <summary>
        /// When false, only the columns are built and no rows are added.
        /// </summary>
        bool fillData;
        /// <summary>
        /// Cleared when probing found the source empty, which makes Initialize skip FillData.
        /// </summary>
        bool hasData = false;
        /// <summary>
        /// Stops the columns being built again when GetDataTable is called more than once.
        /// </summary>
        bool isInitialized = false;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableFromEnumerable"/> class.
        /// </summary>
        /// <param name="enumerable">The enumerable.</param>
        /// <param name="caseSensitive">if set to <c>true</c> comparisons in the generated table are case sensitive.</param>
        public DataTableFromEnumerable(IEnumerable enumerable, Boolean caseSensitive) : this(enumerable, caseSensitive, true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableFromEnumerable"/> class.
        /// </summary>
        /// <param name="enumerable">The enumerable.</param>
        /// <param name="caseSensitive">if set to <c>true</c> comparisons in the generated table are case sensitive.</param>
        public DataTableFromEnumerable(IEnumerable enumerable, Boolean caseSensitive, Boolean fillData)
        {
            dataTable.CaseSensitive = caseSensitive;
            rawEnumerable = enumerable;
            this.fillData = fillData;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the data table corresponding to the <see cref="IEnumerator"/>.
        /// </summary>
        public MainTable GetDataTable()
        {
            // The first call does all the parsing and filling; later calls return the same table
            // unchanged.
            EnsureInitialized();

            return dataTable;
        }

        /// <summary>
        /// Gets the number of columns in the resulting <see cref="DataTable"/>.
        /// </summary>
        /// <value>The number of data columns.</value>
        public int ColumnCount
        {
            get
            {
                return dataTable.Columns.Count;
            }
        }

        /// <summary>
        /// Each read wraps the shared enumerator and the cached first item in a new
        /// AdvancedEnumerable. The source's GetEnumerator is called here only if parsing did not
        /// already take one.
        /// </summary>
        IEnumerable Enumerable
        {
            get
            {
                if (null == rawEnumerator)
                {
                    rawEnumerator = rawEnumerable.GetEnumerator();
                }

                return new AdvancedEnumerable(rawEnumerator, firstDataItem);
            }
        }
        #endregion

        #region Private Methods

        void EnsureInitialized()
        {
            // The flag is set only after Initialize returns without an exception.
            if (!isInitialized)
            {
                Initialize();
                isInitialized = true;
            }
        }

        void Initialize()
        {
            ParseProperties();

            // Skipped when the source turned out empty or when the caller asked for columns only.
            if (fillData && hasData)
            {
                FillData();
            }
        }

        void ParseProperties()
        {
            // Becomes false only when the first item was read and the source had none. It decides
            // between throwing for no columns and marking the table empty.
            bool populateDataTable = true;
            PropertyDescriptorCollection pdc = null;

            // An ITypedList source describes its item properties directly, which skips the
            // item-type probing below.
            pdc = GetItemProperties(rawEnumerable);

            object dataItemInstance = null;

            if (null == pdc)
            {
                Type dataItemType = null;

                // Work out the type of the data items.
                object dataItem = null;

                Type eType = rawEnumerable.GetType();
                Type[] indexerTypes = { typeof(Int32) };

                // Looks for a public Int32 indexer whose return type gives the item type without
                // reading any item; for a List<Customer> that type is Customer.
                PropertyInfo indexerProperty = eType.GetProperty(
                                                                "Item",
                                                                BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static,
                                                                null,
                                                                null,
                                                                indexerTypes,
                                                                null);

                if (null != indexerProperty)
                {
                    dataItemType = indexerProperty.PropertyType;
                }

                // Without a typed indexer, or with one typed object, the first item is read
                // instead. This advances a new enumerator, which is then kept so FillData
                // continues from it.
                if (null == dataItemType || dataItemType == typeof(object))
                {
                    IEnumerator e = rawEnumerable.GetEnumerator();

                    if (e.MoveNext())
                    {
                        dataItem = e.Current;
                    }
                    else
                    {
                        // Empty source: no item type can be learned and no rows will be added.
                        populateDataTable = false;
                    }

                    // Convert the Current property to a value
                    // and defer it until the data binding process,
                    // so it can be used by that process.
                    if (null != dataItem)
                    {
                        dataItemType = dataItem.GetType();
                    }
                    rawEnumerator = e;
                    firstDataItem = dataItem;
                }

                // Rows from an existing DataTable: their table's bindable columns are copied.
                // Parsing ends here, skipping FinishedParsingProperties and the no-columns check.
                if (dataItem != null && typeof(DataRow).IsAssignableFrom(dataItemType))
                {
                    DataRow dataRow = dataItem as DataRow;
                    foreach (DataColumn oldDataColumn in dataRow.Table.Columns)
                    {
                        CreateColumn(oldDataColumn);
                    }

                    hasData = true;
                    return;
                }

                // An item with its own type descriptor may expose per-instance properties, so they
                // are read from the instance rather than from the type.
                if (dataItem != null && dataItem is ICustomTypeDescriptor)
                {
                    pdc = TypeDescriptor.GetProperties(dataItem);
                }
                else if (dataItemType != null)
                {
                    // A bindable type, as Utils.IsBindableType decides, becomes a single Item
                    // column holding the item itself. Any other type gives one column per bindable
                    // property.
                    if (Utils.IsBindableType(dataItemType))
                    {
                        CreateColumn(dataItemType);
                    }
                    else
                    {
                        pdc = TypeDescriptor.GetProperties(dataItemType);
                    }
                }

                dataItemInstance = dataItem;
            }

            if (null != pdc && pdc.Count > 0)
            {
                foreach (PropertyDescriptor descriptor in pdc)
                {
                    CreateColumn(descriptor);
                }
            }

            FinishedParsingProperties(dataItemInstance);
            hasData = true;

            // Example: a non-empty source whose items have no bindable properties throws through
            // OnNoBindableProperties. A source found empty while probing its first item gets no
            // columns and no exception, and hasData goes back to false.
            if (ColumnCount == 0 && populateDataTable)
            {
                OnNoBindableProperties();
            }
            else if (!populateDataTable)
            {
                hasData = false;
            }
        }

        void CreateColumn(Type dataType)
        {
            if (this.ShouldCreateColumn(dataType, "Item"))
            {
                DataTableFromEnumerable.DataColumnEx col = new DataTableFromEnumerable.DataColumnEx("Item");
                col.ColumnName = "Item";
                // The column type comes from Utils.GetUnderlyingType, as for property columns,
                // while columns copied from DataRow tables keep their DataType unchanged.
                col.DataType = Utils.GetUnderlyingType(dataType);
                col.IsPrimitive = true;
                dataTable.Columns.Add(col);
            }
        }

        /// <summary>
        /// Copies a column of the source rows' table, keeping its name, type, read-only flag and
        /// expression; values are still copied row by row in FillData.
        /// </summary>
        void CreateColumn(DataColumn fromColumn)
        {
            Type dataType = fromColumn.DataType;
            string propName = fromColumn.ColumnName;
            if (ShouldCreateColumn(dataType, propName))
            {
                DataColumnEx col = new DataColumnEx();
                col.ColumnName = propName;
                col.DataType = dataType;
                col.ReadOnly = fromColumn.ReadOnly;
                col.Expression = fromColumn.Expression;
                dataTable.Columns.Add(col);
            }
        }

        void CreateColumn(PropertyDescriptor descriptor)
        {
            Type dataType = descriptor.PropertyType;
            string propName = descriptor.Name;
            if (ShouldCreateColumn(dataType, propName))
            {
                DataColumnEx col = new DataColumnEx();
                col.DataType = Utils.GetUnderlyingType(dataType);
                col.ColumnName = propName;
                dataTable.Columns.Add(col);
            }
        }

        /// <summary>
        /// Every CreateColumn overload filters through here, so a column exists only for types that
        /// Utils.IsBindableType accepts.
        /// </summary>
        bool ShouldCreateColumn(Type fieldType, string fieldName)
        {
            return Utils.IsBindableType(fieldType);
        }

        void FillData()
        {
            // Add the OriginalDataItem as the last column.
            dataTable.Columns.Add(new DataColumnEx("OriginalDataItem", typeof(object)));
            // Uses the replaying enumerable, so the item read during parsing becomes the first
            // row.
            foreach (object item in Enumerable)
            {
                // Add a row to the table.
                DataRow row = dataTable.NewRow();
                dataTable.Rows.Add(row);

                // Only DataRow items are kept in OriginalDataItem; every other item stores DBNull
                // there.
                if (item is DataRow)
                {
                    row["OriginalDataItem"] = item;
                }
                else
                {
                    row["OriginalDataItem"] = DBNull.Value;
                }

                // Populate each column in the new row.
                foreach (DataColumnEx column in dataTable.Columns)
                {
                    // OriginalDataItem was set above and is skipped so the loop below does not
                    // overwrite it.
                    if ("OriginalDataItem" == column.ColumnName)
                    {
                        continue;
                    }

                    // Row items are copied by column name, so the source row's table must have
                    // every column that this table has.
                    if (item is DataRow)
                    {
                        row[column.ColumnName] = ((DataRow)item)[column.ColumnName];
                        continue;
                    }

                    // The single Item column of a primitive source receives the item itself.
                    if (column.IsPrimitive)
                    {
                        row[column.ColumnName] = item;
                    }
                    else
                    {
                        // DBNull.Value is passed as the fallback value. A null result is treated
                        // as a missing property and stops the fill with the column name and item
                        // type in the message.
                        object propVal = PropertyDescriptorFinder.GetPropertyValue(item, column.ColumnName, DBNull.Value);
                        if (null == propVal)
                        {
                            throw new InvalidOperationException(SRErrors.DataItemNoProperty(column.ColumnName, item.GetType()));
                        }
                        row[column.ColumnName] = propVal;
                    }
                }
            }
        }

        /// <summary>
        /// Only an ITypedList source yields descriptors here; a null result sends ParseProperties
        /// to its item-type probing.
        /// </summary>
        PropertyDescriptorCollection GetItemProperties(object source)
        {
            if (null != source && source is ITypedList)
                return ((ITypedList)source).GetItemProperties(new PropertyDescriptor[] { });

            return null;
        }

        /// <summary>
        /// Reached only when a source with data produced no columns at all.
        /// </summary>
        void OnNoBindableProperties()
        {
            throw new InvalidOperationException(SRErrors.DataSourceNoBindableProperties);
        }

        void FinishedParsingProperties(Object dataItemInstance)
        {
        }
        #endregion
    }

}
