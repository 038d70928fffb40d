/*
 * Builds accessors that read and write an object's properties through delegates, and groups them
 * by type. The static Create and CreateNew methods build the generic PropertyAccessor<TObject,
 * TValue> by reflection, using the property's declaring type and value type as type arguments. Its
 * constructor can then bind the get and set methods as strongly typed open instance delegates.
 * Create caches one accessor per PropertyInfo. PropertyAccessorCollection caches one collection
 * per Type, keyed by property name. Callers that hold only IPropertyAccessor use the object-typed
 * GetValue and SetValue, and SetValue converts mismatched value-type input before the cast.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ProtoBuffer.Helpers.FastProperty {
    
    /// <summary>
    /// Untyped accessor whose constructor wraps the property's get and set methods in object-typed
    /// delegates. The factory methods below never build this class; they build the generic
    /// PropertyAccessor&lt;TObject, TValue&gt; instead.
    /// </summary>
    internal sealed class PropertyAccessor : IPropertyAccessor {
        /// <summary>
        /// Holds one accessor per PropertyInfo for all callers and threads; nothing here removes
        /// entries.
        /// </summary>
        private static ConcurrentDictionary<PropertyInfo, IPropertyAccessor> _cache = new ConcurrentDictionary<PropertyInfo, IPropertyAccessor>();

        private Func<object, object> getter;
        private Action<object, object> setter;

        public PropertyAccessor(PropertyInfo propertyInfo, int index = -1){
            PropertyInfo = propertyInfo;

            var getMethod = propertyInfo.GetGetMethod(true);
            var setMethod = propertyInfo.GetSetMethod(true);

            // The methods are called through reflection, since an instance method cannot be bound
            // to a delegate that takes the instance as object; a missing side stays null.
            if (getMethod != null)
                getter = source => getMethod.Invoke(source, null);
            if (setMethod != null)
                setter = (source, value) => setMethod.Invoke(source, new[] { value });
            Index = index;
        }

        public PropertyInfo PropertyInfo { get; }
        public bool HasGetter { get { return getter != null; } }
        public bool HasSetter { get { return setter != null; } }
        public Int32 Index { get; }

        /// <summary>
        /// When the property has no get method the delegate is null, so this throws
        /// NullReferenceException; check HasGetter first.
        /// </summary>
        public object GetValue(object source){
            return getter(source);
        }

        public void SetValue(object source, object value){
            setter(source, value);
        }

        public static IPropertyAccessor Create(PropertyInfo propertyInfo, int index = -1){
            IPropertyAccessor accessor;
            // The cache key is only the PropertyInfo, so the index from the first call is kept and
            // later calls with another index get that stored accessor. Concurrent first calls may
            // each build one; TryAdd stores only the first, but each caller returns its own.
            if(!_cache.TryGetValue(propertyInfo, out accessor)){
                accessor = CreateNew(propertyInfo, index);
                _cache.TryAdd(propertyInfo, accessor);
			}
            return accessor;
        }

        public static IPropertyAccessor CreateNew(PropertyInfo propertyInfo, int index = -1){
            // Because of the class constraint on TObject, a property declared on a struct makes
            // MakeGenericType throw ArgumentException. An inherited property binds to its base
            // declaring type.
            var type = typeof(PropertyAccessor<,>).MakeGenericType(propertyInfo.DeclaringType, propertyInfo.PropertyType);
            // The array fills the constructor's two parameters, so index reaches Index unchanged.
            return (IPropertyAccessor)Activator.CreateInstance(type, new object[] { propertyInfo, index });
        }

    }
}
namespace ProtoBuffer.Helpers.FastProperty {
    
    internal sealed class PropertyAccessor<TObject, TValue> : IPropertyAccessor where TObject : class {

        private Func<TObject, TValue> getter;
        private Action<TObject, TValue> setter;

        public PropertyAccessor(PropertyInfo propertyInfo, int index = -1){
            PropertyInfo = propertyInfo;

            var getMethod = propertyInfo.GetGetMethod(true);
            var setMethod = propertyInfo.GetSetMethod(true);

            if(getMethod != null)
                getter = (Func<TObject, TValue>)Delegate.CreateDelegate(typeof(Func<TObject, TValue>), getMethod);
            if (setMethod != null)
                setter = (Action<TObject, TValue>)Delegate.CreateDelegate(typeof(Action<TObject, TValue>), setMethod);
            Index = index;
        }

        public PropertyInfo PropertyInfo { get; }
        public bool HasGetter { get { return getter != null; } }
        public bool HasSetter { get { return setter != null; } }
        public Int32 Index { get; }

        public TValue GetValue(TObject source){
            return getter(source);
        }

        object IPropertyAccessor.GetValue(object source){
            // A source of another type becomes null here instead of failing with a cast exception
            // at this line.
            return getter(source as TObject);
        }

        public void SetValue(TObject source, TValue value){
            setter(source, value);
        }

        void IPropertyAccessor.SetValue(object source, object value){
            // When Convert.ChangeType throws, the catch keeps the original value and the cast
            // below decides the outcome.
            try {
                // Unboxing needs the exact type. For a long property given a boxed int 5, the
                // value is not long, is a value type and is not an enum, so it becomes a boxed 5L
                // and the cast succeeds. Without this step the unboxing would throw
                // InvalidCastException. Reference types and enums go straight to the cast.
                if (!(value is TValue) && PropertyInfo.PropertyType.IsValueType && !PropertyInfo.PropertyType.IsEnum)
                    value = Convert.ChangeType(value, typeof(TValue));
            }
            catch{ }
            setter(source as TObject, (TValue)value);
        }

        public static IPropertyAccessor Create(PropertyInfo propertyInfo, int index = -1){
            // The type arguments play no part here; the accessor's types come from propertyInfo
            // alone.
            return PropertyAccessor.Create(propertyInfo, index);
        }

        public static IPropertyAccessor CreateNew(PropertyInfo propertyInfo, int index = -1){
            return PropertyAccessor.CreateNew(propertyInfo, index);
        }
    }
}
namespace ProtoBuffer.Helpers.FastProperty {

    internal sealed class PropertyAccessorCollection {
        private static ConcurrentDictionary<Type, PropertyAccessorCollection> _cache = new ConcurrentDictionary<Type, PropertyAccessorCollection>();

        private Hashtable properties;

        public PropertyAccessorCollection(Type type){
            Type = type;
            // Only public instance properties with both a public getter and a public setter, and
            // no index parameters, are kept. Index is the position in this filtered list, not in
            // GetProperties.
            PropertyInfo[] props = type.GetProperties();
            if (props.Length > 0) {
                var propinfos = new List<PropertyInfo>(props.Length);
                for(int i = 0; i < props.Length; ++i){
                    // Passing false returns only public accessors, so properties with a non-public
                    // getter or setter are skipped.
                    MethodInfo getter = props[i].GetGetMethod(false);
                    if (getter == null) continue;
                    // Static properties are left out because the accessors bind instance methods.
                    if (  (getter.Attributes & MethodAttributes.Static) != 0) continue;
                    if (props[i].GetSetMethod(false) == null) continue;
                    // Indexers are left out because the delegates take no index arguments.
                    if (props[i].GetIndexParameters().Length > 0) continue;
                    propinfos.Add(props[i]);
                }
                properties = new Hashtable(propinfos.Count);
                var count = propinfos.Count;
                // Accessors come from CreateNew, not Create, so they skip the per-property cache
                // and carry this list's index. If two kept properties share a name, the later one
                // replaces the earlier in the table.
                for(int i = 0; i < count; ++i)
                    properties[propinfos[i].Name] = PropertyAccessor.CreateNew(propinfos[i], i);
            }
            else {
                properties = new Hashtable();
            }
        }

        public Type Type { get; private set; }
        public Hashtable Properties{ get{ return properties; } }
        public int Count { get{ return properties.Count; } }

        public IPropertyAccessor GetProperty(string propertyName){
            // An unknown name yields null here rather than throwing.
            return properties[propertyName] as IPropertyAccessor;
        }

        public IEnumerable<IPropertyAccessor> EnumerateProperties(){
            if (properties != null) {
                foreach (DictionaryEntry prop in properties) {
                    yield return prop.Value as IPropertyAccessor;
                }
            }
        }

        public IEnumerable<IPropertyAccessor> EnumeratePropertiesOrdered(){
            // Hashtable enumeration order is unspecified, so sorting by metadata token gives a
            // repeatable order.
            return EnumerateProperties().OrderBy(_ => _.PropertyInfo.MetadataToken);
        }

        public object GetPropertyValue(string propertyName, object source){
            // An unknown name makes the lookup null, so this throws NullReferenceException.
            return (properties[propertyName] as IPropertyAccessor).GetValue(source);
        }

        public TValue GetPropertyValue<TValue>(string propertyName, object source){
            // The unbox needs the exact boxed type; for example, reading an int property as long
            // throws InvalidCastException.
            return (TValue)(properties[propertyName] as IPropertyAccessor).GetValue(source);
        }

        public void SetPropertyValue(string propertyName, object source, object value){
            (properties[propertyName] as IPropertyAccessor).SetValue(source, value);
        }

        /// <summary>
        /// The value is boxed and goes through the object-typed SetValue, so value-type conversion
        /// still applies.
        /// </summary>
        public void SetPropertyValue<TValue>(string propertyName, object source, TValue value){
            (properties[propertyName] as IPropertyAccessor).SetValue(source, value);
        }

        public static PropertyAccessorCollection Create(Type type){
            PropertyAccessorCollection collection;
            // Same lookup-then-add pattern as PropertyAccessor.Create: racing callers may each
            // build a collection, and only the first is stored.
            if (!_cache.TryGetValue(type, out collection)) {
                collection = new PropertyAccessorCollection(type);
                _cache.TryAdd(type, collection);
            }
            return collection;
        }

        public static PropertyAccessorCollection Create(object o){
            // A null object throws NullReferenceException at GetType.
            return Create(o.GetType());
        }

        public static PropertyAccessorCollection CreateNew(Type type){
            return new PropertyAccessorCollection(type);
        }

        public static PropertyAccessorCollection CreateNew(object o){
            return CreateNew(o.GetType());
        }

        public static void Clear(){
            // Empties only the type cache. Collections built here never put their accessors into
            // PropertyAccessor's cache.
            if (_cache != null) _cache.Clear();
        }
	}
}
namespace ProtoBuffer.Helpers.FastProperty {
    
    /// <summary>
    /// Index is -1 unless a position was supplied when the accessor was made.
    /// </summary>
    internal interface IPropertyAccessor {
        PropertyInfo PropertyInfo { get; }
        bool HasGetter { get; }
        bool HasSetter { get; }
        int Index{ get; }
        object GetValue(object source);
        void SetValue(object source, object value);
	}
}
