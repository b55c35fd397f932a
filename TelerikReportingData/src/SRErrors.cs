/*
 * Exposes localized error messages read from the Errors resource of this assembly. Plain messages
 * are properties, and messages with placeholders are methods that format the looked-up template
 * with their arguments. All lookups go through the nested Keys class, which holds the shared
 * ResourceManager and the culture used for every call.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Globalization;
using System.Reflection;

namespace Telerik.Reporting.Data
{
	/// <summary>
	/// A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    internal sealed class SRErrors
    {
        /// <summary>
        /// Holds the key names as constants and the one static ResourceManager, and all lookups
        /// pass through GetString.
        /// </summary>
        private sealed class Keys
        {
            private static readonly global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager("Telerik.Reporting.Data.Errors", typeof(SRErrors).Assembly);
            /// <summary>
            /// A null culture makes ResourceManager use the current UI culture, and the Culture
            /// setter changes it for every later lookup.
            /// </summary>
            private static global::System.Globalization.CultureInfo culture = null;
            public static global::System.Globalization.CultureInfo Culture
            {
                get
                {
                    return culture;
                }
                set
                {
                    culture = value;
                }
            }
            public static string GetString(string name)
            {
                try
                {
                    // When no resource set exists for the base name, the key name itself comes
                    // back as the message; a key missing from a resource set that was found gives
                    // null instead.
                    return resourceManager.GetString(name, culture);
                }
                catch (global::System.Resources.MissingManifestResourceException)
                {
                    return name;
                }
            }
            public const string DataSourceNoDataMember = "DataSourceNoDataMember";
            public const string DataSourceNoDataMemberList = "DataSourceNoDataMemberList";
            public const string DataSourceNoBindableProperties = "DataSourceNoBindableProperties";
            public const string DataItemNoProperty = "DataItemNoProperty";
            public const string DataBinderInvalidIndexedExpr = "DataBinderInvalidIndexedExpr";
            public const string DataBinderNoIndexedAccessor = "DataBinderNoIndexedAccessor";
            public const string DataBinderPropNotFound = "DataBinderPropNotFound";
        }

        /// <summary>
        /// Looked up on every access, so a change of Culture or of the UI culture shows in the next
        /// read.
        /// </summary>
        public static string DataSourceNoDataMember
        {
            get
            {
                return SRErrors.Keys.GetString("DataSourceNoDataMember");
            }
        }

        public static string DataSourceNoDataMemberList
        {
            get
            {
                return SRErrors.Keys.GetString("DataSourceNoDataMemberList");
            }
        }

        public static string DataSourceNoBindableProperties
        {
            get
            {
                return SRErrors.Keys.GetString("DataSourceNoBindableProperties");
            }
        }


        public static string DataItemNoProperty(string name, Type type)
        {
            // The name fills placeholder {0} and the type's full name fills {1} in the resource
            // template.
            object[] args = new object[]{name, type.FullName};
            return string.Format(SRErrors.Keys.GetString("DataItemNoProperty"), args);
        }

        public static string DataBinderInvalidIndexedExpr(string expr)
        {
            object[] args = new object[]{expr};
            return string.Format(SRErrors.Keys.GetString("DataBinderInvalidIndexedExpr"), args);
        }

        public static string DataBinderNoIndexedAccessor(string name)
        {
            object[] args = new object[]{name};
            return string.Format(SRErrors.Keys.GetString("DataBinderNoIndexedAccessor"), args);
        }

        /// <summary>
        /// The arguments fill {0} and {1} in order.
        /// </summary>
        public static string DataBinderPropNotFound(string name, string propName)
        {
            object[] args = new object[]{name, propName};
            return string.Format(SRErrors.Keys.GetString("DataBinderPropNotFound"), args);
        }

        /// <summary>
        /// Every member is static, so instances carry no state.
        /// </summary>
        public SRErrors()
        {
        }
    }
}
