using System;
using System.ComponentModel;
using System.Reflection;

namespace Telerik.Reporting.Data
{
    internal sealed class PropertyDescriptorFinder
    {
        /// <summary>
        /// Locates an appropriate PropertyDescriptor for a given property on a specified object.
        /// 
        /// For example: asked to get properties of address.zip using the PropertDescriptorsFinder, we would return
        /// a PropertyDescriptor for the Zip property and the component it applied to.
        /// </summary>
        public static Pair GetDescriptorObject(object target, string dataField)
        {
            //validate the arguments
            bool validate = (target != null && !String.IsNullOrEmpty(dataField));
            if (!validate)
                return null;

            //first try to get the descriptor from the target; maybe the DataField is not a nested property
            PropertyDescriptor descriptor = TypeDescriptor.GetProperties(target).Find(dataField, true);
            // A name found directly wins, even if it contains dots, so a property literally named
            // "a.b" takes precedence over the nested path a -> b.
            validate = (descriptor != null);
            if (validate)
                return new Pair(descriptor, target);

            //walk the nested properties to get the descriptor
            string[] properties = dataField.Split('.');
            object finalObj = target;
            for (int i = 0; i < properties.Length; i++)
            {
                // If an intermediate value is null, TypeDescriptor.GetProperties(null) is reached
                // on the next step; only a missing descriptor returns null here.
                descriptor = TypeDescriptor.GetProperties(finalObj).Find(properties[i], true);
                if (descriptor == null)
                    return null;

                //do we need to go deeper into the componenet?
                if(i < properties.Length-1)
                    finalObj = descriptor.GetValue(finalObj);
            }

            // For "Address.Zip" this yields the Zip descriptor paired with the Address object, not
            // the root target.
            return new Pair(descriptor, finalObj);
        }

        public static PropertyDescriptor GetDescriptor(object target, string DataField)
        {
            Pair props = GetDescriptorObject(target, DataField);
            if (props == null)
                return null;

            return (PropertyDescriptor)props.First;
        }

        public static object GetPropertyObject(object target, string DataField)
        {
            Pair temp = GetDescriptorObject(target, DataField);
            if (temp == null)
                return null;

            return temp.Second;
        }

        public static object GetPropertyValue(object target, string DataField)
        {
            return GetPropertyValue(target, DataField, null);
        }

        public static object GetPropertyValue(object target, string DataField, object nullValue)
        {
            Pair temp = GetDescriptorObject(target, DataField);
            // An unresolvable path returns null, not nullValue, so callers cannot tell "no such
            // field" from a null-valued field without nullValue set.
            if (temp == null)
                return null;

            object val = ((PropertyDescriptor)temp.First).GetValue(temp.Second);
            return val == null ? nullValue : val;
        }
    }

    internal sealed class Pair
    {
        public object First;
        public object Second;

        public Pair() { }
        public Pair(object x, object y)
        {
            this.First = x;
            this.Second = y;
        }
    }
}
