/*
 * Describes one field of a grouping or sorting expression: its name, an optional aggregate
 * function name, an alias and a sort order, all held as strings. Parse reads text such as
 * "Sum(Freight) total", and the copy constructor duplicates all four values.
 */
using System;

namespace Telerik.Reporting.Data
{
    class FieldInfo
    {
        #region Public Properties

        public String FieldName
        {
            get
            {
                return fieldName;
            }
            set
            {
                fieldName = value;
            }
        }

        /// <summary>
        /// An empty or null alias falls back to the field name.
        /// </summary>
        public String FieldAlias
        {
            get
            {
                if (!String.IsNullOrEmpty(fieldAlias))
                {
                    return fieldAlias;
                }
                return fieldName;
            }
            set
            {
                fieldAlias = value;
            }
        }

        public String Aggregate
        {
            get
            {
                return aggregate;
            }
            set
            {
                aggregate = value;
            }
        }

        public String SortOrder
        {
            get
            {
                return sortOrder;
            }
            set
            {
                sortOrder = value;
            }
        }

        #endregion

        #region Member Variables and Related Properties

        String fieldName = String.Empty;
        String fieldAlias = String.Empty;
        String aggregate = string.Empty;
        String sortOrder = String.Empty;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// A field given only by name sorts ascending; the parameterless constructor leaves
        /// sortOrder empty instead.
        /// </summary>
        public FieldInfo(String fieldName) : this(fieldName, "Asc")
        {
        }

        public FieldInfo(String fieldName, String sortOrder)
        {
            this.fieldName = fieldName;
            this.sortOrder = sortOrder;
        }

        public FieldInfo()
        {
        }

        public FieldInfo(FieldInfo fieldInfo)
        {
            Init(fieldInfo);
        }

        void Init(FieldInfo fieldInfo)
        {
            fieldName = fieldInfo.fieldName;
            fieldAlias = fieldInfo.fieldAlias;
            aggregate = fieldInfo.aggregate;
            sortOrder = fieldInfo.sortOrder;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The text is split on single spaces. The first part is the field; the second part becomes
        /// the alias only if there are exactly two parts. Example: "Sum(Freight) total" gives
        /// aggregate "sum", field "Freight" and alias "total". "Sum(Freight)" alone gives alias
        /// "sumofFreight", and "Freight" gives alias "Freight".
        /// </summary>
        public static FieldInfo Parse(string s)
        {
            FieldInfo instance = new FieldInfo();
            string text = s.Trim();
            string[] parts = text.Split(' ');
            string[] fieldParts = parts[0].Split('(');

            switch (fieldParts.Length)
            {
                case 1:
                    instance.fieldName = fieldParts[0];
                    break;
                case 2:
                    instance.aggregate = fieldParts[0].ToLower();
                    // Text after the closing parenthesis is dropped, and a missing closing
                    // parenthesis leaves the rest as the name.
                    instance.fieldName = fieldParts[1].Split(')')[0];
                    break;
                default:
                    // More than one opening parenthesis, as in "a(b(c)", is rejected.
                    throw new ArgumentException("Invalid field definition: " + s, "field");
            }

            if (parts.Length == 2)
            {
                instance.fieldAlias = parts[1];
            }

            if (String.IsNullOrEmpty(instance.fieldAlias))
            {
                if (String.IsNullOrEmpty(instance.aggregate))
                {
                    instance.fieldAlias = instance.fieldName;
                }
                else
                {
                    instance.fieldAlias = instance.aggregate + "of" + instance.fieldName;
                }
            }

            // Parse leaves sortOrder empty; callers such as GroupInfo set it afterwards.
            return instance;
        }

        #endregion
    }
}
