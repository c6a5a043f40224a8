using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

namespace Fenvarex.Util
{
    /// <summary>
    /// Single shared instance holding caches of reflection lookups; entries are only ever added,
    /// never removed.
    /// </summary>
    public class DotNet
    {
        public static DotNet Instance
        {
            get { return instance_; }
        }

        private static DotNet instance_ = new DotNet();

        private DotNet() { }

        /// <summary>
        /// DB dictionary maps <<type, propertyinfo>, attribute>
        /// </summary>
        private Dictionary<TypePropertyInfo, object> propertyinfo_dict_
            = new Dictionary<TypePropertyInfo, object>(new TypePropertyInfoCompare());
        /// <summary>
        /// Key pairing an attribute type with a property, compared by value through
        /// TypePropertyInfoCompare so a freshly built key finds an existing entry.
        /// </summary>
        private class TypePropertyInfo
        {
            public TypePropertyInfo(Type t, PropertyInfo p)
            {
                Type = t;
                PropertyInfo = p;
            }
            public Type Type { get; set; }
            public PropertyInfo PropertyInfo { get; set; }
        }
        private class TypePropertyInfoCompare : IEqualityComparer<TypePropertyInfo>
        {
            public bool Equals(TypePropertyInfo x, TypePropertyInfo y)
            {
                return (x.Type == y.Type) && (x.PropertyInfo == y.PropertyInfo);
            }

            public int GetHashCode(TypePropertyInfo obj)
            {
                // XOR of the two hashes; equal keys always give equal hashes, which is all
                // Dictionary requires.
                return obj.Type.GetHashCode() ^ obj.PropertyInfo.GetHashCode();
            }
        }

        /// <summary>
        /// DB dictionary maps <<type, PropertyName>, propertyinfo>
        /// </summary>
        private Dictionary<TypeName, PropertyInfo> typename_dict_
            = new Dictionary<TypeName, PropertyInfo>(new TypeNameCompare());
        /// <summary>
        /// Key pairing a type with a property name, compared by value through TypeNameCompare.
        /// </summary>
        private class TypeName
        {
            public TypeName(Type t, string name)
            {
                Type = t;
                Name = name;
            }
            public Type Type { get; set; }
            public string Name { get; set; }
        }
        private class TypeNameCompare : IEqualityComparer<TypeName>
        {
            public bool Equals(TypeName x, TypeName y)
            {
                // String equality is ordinal and case-sensitive, so "Width" and "width" are cached
                // as separate entries.
                return (x.Type == y.Type) && (x.Name == y.Name);
            }

            public int GetHashCode(TypeName obj)
            {
                return obj.Type.GetHashCode() ^ obj.Name.GetHashCode();
            }
        }
        
        /// <summary>
        /// Creates an instance of the specified type using the constructor 
        /// that best matches the specified parameters.
        /// </summary>
        /// <param name="type_name">Type name</param>
        /// <param name="arg_array">An array of type Object containing 
        /// the arguments to be passed to the constructor. This may be null, 
        /// which is the same as passing an empty array of type Object, 
        /// which in turn is the same as calling the constructor with no parameters.
        /// </param>
        /// <returns></returns>
        public object CreateInstanceFromTypename(string type_name, object[] arg_array)
        {
            // Type.GetType with a name that is not assembly-qualified finds only types in the
            // calling assembly or mscorlib.
            return Activator.CreateInstance(Type.GetType(type_name), arg_array);
        }

        /// <summary>
        /// Creates an instance of the specified type using that type's parameterless constructor.
        /// </summary>
        /// <param name="type_name">Type name</param>
        /// <returns></returns>
        public object CreateInstanceFromTypename(string type_name)
        {
            // Same type lookup rules as the overload above; the type needs a public parameterless
            // constructor.
            return Activator.CreateInstance(Type.GetType(type_name));
        }

        /// <summary>
        /// This method find recursively the explicitly focused control.
        /// For example, if parent container cc only have one child which is
        /// another child container having one actual control, this method 
        /// return the actual control.
        /// </summary>
        /// <param name="cc"></param>
        /// <returns></returns>
        public Control ActiveControlFromContainerControl(ContainerControl cc)
        {
            // Follows ActiveControl through nested containers; returns null as soon as a container
            // in the chain has no active control.
            for (Control c = cc.ActiveControl; c != null;
                c = (((c as ContainerControl) != null) ? (c as ContainerControl).ActiveControl : null))
            {
                // A ContainerControl is never returned, even when it is the innermost focused
                // control.
                if ((c as ContainerControl) == null) return c;
            }
            return null;
        }

        /// <summary>
        /// get custom attribute of a property
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="p"></param>
        /// <returns></returns>
        public T[] GetCustomAttributes<T>(PropertyInfo p)
        {
            // Cached per attribute type and property; later calls return the same array instance,
            // so callers must not modify it.
            TypePropertyInfo key = new TypePropertyInfo(typeof(T), p);
            if (!propertyinfo_dict_.ContainsKey(key))
            {
                propertyinfo_dict_[key] 
                    = Attribute.GetCustomAttributes(p, typeof(T));
            }
            return (T[])propertyinfo_dict_[key];
        }

        /// <summary>
        /// Returns the properties of the current type having the specified name, using the specified binding constraints.
        /// </summary>
        /// <param name="type">type to get property</param>
        /// <param name="name">property name to find</param>
        /// <returns></returns>
        public PropertyInfo GetProperty(Type type, string name)
        {
            TypeName key = new TypeName(type, name);
            if (!typename_dict_.ContainsKey(key))
            {
                // A null result is cached too, so a missing property is looked up only once.
                typename_dict_[key] = type.GetProperty(name);
            }
            return typename_dict_[key];
        }

        /// <summary>
        /// Returns the properties of the current type having the specified name, using the specified binding constraints.
        /// </summary>
        /// <typeparam name="T">type to get property</typeparam>
        /// <param name="name">property name to find</param>
        /// <returns></returns>
        public PropertyInfo GetProperty<T>(string name)
        {
            // Shares its cache with the Type overload.
            return GetProperty(typeof(T), name);
        }
    }
}
