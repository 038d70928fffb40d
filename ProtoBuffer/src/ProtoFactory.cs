/*
 * Converts .NET objects to protocol buffer wire data and back, driven by per-type arrays of
 * ProtoFieldInfo definitions. Decoding enters through the CreateMessage and ReadMessage overloads,
 * which build or take a target object and pass it with a stream to CreateMessageCore; that method
 * reads every field with ProtoReader and routes each through Append or AppendRepeated, then
 * AppendMeta stores the field numbers seen and any undefined fields. Encoding walks the
 * definitions in order and writes each property through ProtoWriter, recursing into nested
 * messages via temporary MemoryStreams, then re-emits stored unknown fields. A static Hashtable
 * shared by AddHelper, RemoveHelper, GetHelpers and CreateHelpers holds the definitions per type,
 * and CreateHelpers stores what it derives there, so one encode of a plain object registers the
 * type for later decoding.
 */
using ProtoBuffer.Helpers.FastProperty;
using ProtoBuffer.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;


namespace ProtoBuffer
{
    /// <summary>
    /// All members are static, so the definition table and attribute cache below are shared by
    /// every caller in the process.
    /// </summary>
    public class ProtoFactory
    {
        #region Creator(s) Method

        /// <summary>
        /// Create a new message in accordance its type
        /// </summary>
        /// <param name="type">Message type you want to create</param>
        /// <param name="messageData">Message stream data in byte array</param>
        /// <param name="max">The limit of reading message length</param>
        /// <returns>The new message been created in accordance with the specified type</returns>
        public static T CreateMessage<T>(Type type, byte[] messageData, int max = 0)
        {
            // The stream covers bytes 0 to max-1, or the whole array when max is 0; for a 100-byte
            // array and max 40 only the first 40 bytes are decoded, and a max beyond the array
            // length makes the MemoryStream constructor throw.
            using (MemoryStream source = new MemoryStream(messageData, 0, max == 0 ? messageData.Length : max))
            {
                // The length bound is carried by the stream's own length; decoding finishes before
                // the using block disposes the stream.
                return CreateMessage<T>(type, source, max);
            }
        }

        /// <summary>
        /// Create a new message in accordance its type
        /// </summary>
        /// <param name="type">Message type you want to create</param>
        /// <param name="stream">Message stream data</param>
        /// <param name="max">The limit of reading message length</param>
        /// <returns>The new message been created in accordance with the specified type</returns>
        public static T CreateMessage<T>(Type type, Stream stream, int max = 0)
        {
            // Activator needs a public parameterless constructor, and the cast throws
            // InvalidCastException when type cannot be assigned to T, which lets a caller build a
            // concrete type while receiving it as a base type.
            var message = (T)Activator.CreateInstance(type);
            // The new instance is filled in place, so the reference returned is the one the
            // decoder wrote into.
            CreateMessageCore(message, stream);
            return message;
        }

        /// <summary>
        /// Create a new message in accordance its type
        /// </summary>
        /// <param name="type">Message type you want to create</param>
        /// <param name="messageData">Message in byte array</param>
        /// <param name="max">The limit of reading message length</param>
        /// <returns>The new message been created in accordance with the specified type</returns>
        public static object CreateMessage(Type type, byte[] messageData, int max = 0)
        {
            using (MemoryStream source = new MemoryStream(messageData, 0, max == 0 ? messageData.Length : max))
            {
                return CreateMessage(type, source, max);
            }
        }

        /// <summary>
        /// Create a new message in accordance its type
        /// </summary>
        /// <param name="type">Message type you want to create</param>
        /// <param name="stream">Message stream data</param>
        /// <param name="max">The limit of reading message length</param>
        /// <returns>The new message been created in accordance with the specified type</returns>
        public static object CreateMessage(Type type, Stream stream, int max = 0)
        {
            // This untyped form is the one Append and CreateOrResizeArray call for nested
            // messages, whose types are known only from reflection.
            var message = Activator.CreateInstance(type);
            CreateMessageCore(message, stream);
            return message;
        }

        /// <summary>
        /// Create a new message in accordance its generic type
        /// </summary>
        /// <typeparam name="T">Specify the message type as they want to be</typeparam>
        /// <param name="messageData">Message stream data in byte array</param>
        /// <param name="max">The limit of reading message length</param>
        /// <returns>The new message been created in accordance the generic type</returns>
        public static T CreateMessage<T>(byte[] messageData, int max = 0)
        {
            using(MemoryStream source = new MemoryStream(messageData, 0, max == 0 ? messageData.Length : max))
            {
                return CreateMessage<T>(source, max);
            }
        }

        /// <summary>
        /// Create a new message in accordance its generic type
        /// </summary>
        /// <typeparam name="T">Specify the message type as they want to be</typeparam>
        /// <param name="stream">Message stream data</param>
        /// <param name="max">The limit of reading message length</param>
        /// <returns>The new message been created in accordance the generic type</returns>
        public static T CreateMessage<T>(Stream stream, int max = 0)
        {
            // T carries no new() constraint, so a type without a public parameterless constructor
            // fails only at run time.
            var message = Activator.CreateInstance<T>();
            CreateMessageCore(message, stream);
            return message;
        }

        /// <summary>
        /// Decode a protocol message as specified object
        /// </summary>
        /// <param name="source">Specify the object</param>
        /// <param name="messageData">Message stream data in byte array</param>
        public static void ReadMessage<T>(T source, byte[] messageData)
        {
            // Unlike CreateMessage, the whole array is decoded and the object is not replaced:
            // fields present overwrite properties, absent ones keep their values, and repeated
            // fields are added after any elements already in the list or array.
            using(MemoryStream target = new MemoryStream(messageData))
            {
                ReadMessage(source, target);
            }
        }

        /// <summary>
        /// Decode a protocol message as specified object
        /// </summary>
        /// <param name="source">Specify the object</param>
        /// <param name="stream">Message stream data</param>
        public static void ReadMessage<T>(T source, Stream stream)
        {
            CreateMessageCore(source, stream);
        }

        /// <summary>
        /// Lazily filled by GetAttributes; a property without a ProtoMemberAttribute is stored with
        /// a null entry so it is not reflected on again.
        /// </summary>
        private static Dictionary<Type, Dictionary<PropertyInfo, ProtoMemberAttribute>> _cachedAttribs = new Dictionary<Type, Dictionary<PropertyInfo, ProtoMemberAttribute>>();

        /// <summary>
        /// Shared decoding core: picks the field definitions, reads all fields in one pass, assigns
        /// each through a property accessor, and finally records metadata on the target.
        /// </summary>
        private static void CreateMessageCore<T>(T source, Stream stream)
        {
            // The runtime type is used rather than T, so an object passed as object or as a base
            // type still gets its own properties; a null source throws here.
            var type = source.GetType();
            ///The Message must be supported serialization, otherwise all of the serialization operation is invalid.
            IProtoSupportSerialization src = source as IProtoSupportSerialization;
            // A message's own CreateHelpers result wins; when it returns null, or the object does
            // not implement the interface, the global table is used.
            ProtoFieldInfo[] fieldInfos;
            if(src == null)
                fieldInfos = GetHelpers(type);
            else
                fieldInfos = src.CreateHelpers() ?? GetHelpers(type);
            var collection = PropertyAccessorCollection.Create(type);
            // ToLookup throws ArgumentNullException when neither source produced definitions, so a
            // plain type must be registered through AddHelper or CreateHelpers before it can be
            // decoded.
            var fieldInfosMap = fieldInfos.ToLookup(k => k.number, v => v);
            using (ProtoReader reader = new ProtoReader(stream, true))
            {
                // Every field in the stream is read up front; each result carries the field
                // number, the property name and the decoded value used below.
                ProtoFieldResult[] fields = reader.ReadAllMessages(fieldInfos);

                // Numbers are recorded in arrival order, one per occurrence, so a non-packed
                // repeated field 3 seen twice adds 3 and 3.
                List<int> presentFieldList = new List<int>();
                List<ProtoFieldResult> uninterpretedFields = new List<ProtoFieldResult>();

                foreach (ProtoFieldResult field in fields)
                {
                    presentFieldList.Add(field.number);
                    // A linear search by number; if two definitions share a number, the first one
                    // is used, and a number with no definition is kept aside as uninterpreted.
                    ProtoFieldInfo fieldInfo = fieldInfos.FirstOrDefault(k => k.number == field.number);
                    if(fieldInfo == null)
                    {
                        uninterpretedFields.Add(field);
                        continue;
                    }
                    // The property is found by the name carried on the read result, not by the
                    // definition's name.
                    var propertyAccessor = collection.GetProperty(field.name);
                    // Only the definition's kind decides between the list path and the
                    // single-value path; the property's CLR type is checked inside them.
                    if (fieldInfo.kind == LabelKinds.Repeated)
                        AppendRepeated(stream, source, field, fieldInfo, propertyAccessor);
                    else
                        Append(stream, source, field, fieldInfo, propertyAccessor);
                }

                // Runs after the loop so both lists are complete when stored.
                AppendMeta(source, src, collection, presentFieldList, uninterpretedFields);
            }
        }

        /// <summary>
        /// Appends the meta.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The source.</param>
        /// <param name="src">The source.</param>
        /// <param name="propertyCollection">The property collection.</param>
        /// <param name="presentFieldList">The present field list.</param>
        /// <param name="uninterpretedFields">The uninterpreted fields.</param>
        private static void AppendMeta<T>(T source, IProtoSupportSerialization src, PropertyAccessorCollection propertyCollection, List<int> presentFieldList, List<ProtoFieldResult> uninterpretedFields)
        {
            // Nothing is touched when no fields were read; otherwise an existing interface list is
            // appended to, so decoding twice into one object with ReadMessage accumulates numbers
            // from both passes.
            if (presentFieldList.Count > 0)
            {
                if (src != null && src.PresentFieldList != null)
                {
                    src.PresentFieldList.AddRange(presentFieldList);
                }
                else
                {
                    // The lookup by name lets a class that does not implement the interface, or
                    // whose list is still null, receive a new list through a settable property of
                    // that name, which replaces any earlier value.
                    var accessor = propertyCollection.GetProperty("PresentFieldList");
                    if (accessor != null && accessor.HasSetter)
                    {
                        accessor.SetValue(source, presentFieldList);
                    }
                    else
                    {
                        // Debug.WriteLine only runs in debug builds, so in release builds the
                        // numbers are dropped without any trace.
                        Debug.WriteLine("Cannot assign to the list of present fields.");
                    }
                }
            }

            // Same order as above: append to the interface list, else set a property named
            // UninterpretedFields, else log.
            if (uninterpretedFields.Count > 0)
            {
                if (src != null && src.UninterpretedFields != null)
                {
                    src.UninterpretedFields.AddRange(uninterpretedFields);
                }
                else
                {
                    var accessor = propertyCollection.GetProperty("UninterpretedFields");
                    if (accessor != null && accessor.HasSetter)
                    {
                        accessor.SetValue(source, uninterpretedFields);
                    }
                    else
                    {
                        // Fields lost here are also absent when the object is encoded again, since
                        // both writers read unknown fields back from this same list or property.
                        Debug.WriteLine("This message contains some uninterpreted fields.\r\nThese fields will be lost.");
                    }
                }
            }
        }

        /// <summary>
        /// 解析 
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="source"></param>
        /// <param name="field"></param>
        /// <param name="fieldInfo"></param>
        /// <param name="propertyAccessor"></param>
        private static void Append<T>(Stream stream, T source, ProtoFieldResult field, ProtoFieldInfo fieldInfo, IPropertyAccessor propertyAccessor)
        {
            // A message-typed value arrives as the raw bytes of the nested encoding and is decoded
            // only when the property's declared type implements the interface.
            if (fieldInfo.type == ValueTypes.Message)
            {
                // 检查属性类型是否继承自IProtoSupportSerialization
                if (field.value is byte[] && typeof(IProtoSupportSerialization).IsAssignableFrom(propertyAccessor.PropertyInfo.PropertyType))
                {
                    // The declared property type is instantiated, so it has to be concrete with a
                    // parameterless constructor; max 0 means the whole byte array is decoded.
                    var message = CreateMessage(propertyAccessor.PropertyInfo.PropertyType, field.value as byte[]);
                    propertyAccessor.SetValue(source, message);
                }
                else
                {
                    // 无法设置目标的值，此时将未处理的包丢到解析失败的集合中
                    var itsrc = source as IProtoSupportSerialization;
                    // When the parent does not implement the interface the field is dropped;
                    // otherwise it is kept so CreateStream can write it back unchanged.
                    itsrc?.UninterpretedFields.Add(field);
                }
            }
            else
            {
                // No conversion happens here, so the boxed value the reader produced must fit what
                // the property setter accepts.
                propertyAccessor.SetValue(source, field.value);
            }
        }

        /// <summary>
        /// 解释列表
        /// </summary>
        /// <param name="stream">数据流.</param>
        /// <param name="source">目标消息.</param>
        /// <param name="field">字段信息.</param>
        /// <param name="fieldInfo">.</param>
        /// <param name="propertyAccessor">.</param>
        private static void AppendRepeated<T>(Stream stream, T source, ProtoFieldResult field, ProtoBuffer.Serialization.ProtoFieldInfo fieldInfo, IPropertyAccessor propertyAccessor)
        {
            // Arrays implement IList, so both an existing array and an existing List arrive here;
            // null means the property has not been set yet.
            var srcCollection = propertyAccessor.GetValue(source) as IList;
            var propertyType = propertyAccessor.PropertyInfo.PropertyType;
            //首先检查列表是否为空或者数组类型的。
            var isArray = srcCollection == null ? propertyType.IsArray : srcCollection is Array;
            // 对根据fieldInfo为message
            bool isMessage = fieldInfo != null && fieldInfo.type == ValueTypes.Message && IsMessage(propertyType);
            //如果为空或者是数组类型的，则需要为其初始化
            if (srcCollection == null || isArray)
            {
                srcCollection = CreateOrResizeArray(srcCollection, field, fieldInfo, propertyType, isArray, isMessage);
                // Writing back is needed because CreateOrResizeArray returns a new array, or a new
                // List when the property was null.
                if (srcCollection != null)
                    propertyAccessor.SetValue(source, srcCollection);
                else
                    throw new Exception();
            }
            // For arrays the new values were already copied in by CreateOrResizeArray, so only
            // lists get values added below.
            if (!isArray)
            {
                if (isMessage)
                {
                    // The element type comes from the first generic argument, so for a List<Child>
                    // property each occurrence is decoded into a new Child and added.
                    var message = CreateMessage(propertyType.GetGenericArguments()[0], field.value as byte[], 0);
                    srcCollection.Add(message);
                }
                else
                {
                    // For a packed field the value is an array of elements added one by one, so a
                    // packed run of 1, 2, 3 adds three items; a non-packed occurrence adds its
                    // single value.
                    var fieldValueArr = field.value as Array;
                    if (fieldInfo.kind == LabelKinds.Repeated && fieldInfo.ispacked)
                    {
                        foreach (var val in fieldValueArr)
                            srcCollection.Add(val);
                    }
                    else
                    {
                        srcCollection.Add(field.value);
                    }
                }
            }
        }

        /// <summary>
        /// For arrays, builds a copy longer by the incoming count and fills the new tail; for
        /// anything else, returns an empty List of the first generic argument for the caller to
        /// fill.
        /// </summary>
        private static IList CreateOrResizeArray(IList list, ProtoFieldResult field, ProtoFieldInfo fieldInfo, Type propertyType, bool isArray, bool isMessage)
        {
            if (isArray)
            {
                // The new values start right after the existing elements; a null array starts at
                // 0.
                int startIndex = list == null ? 0 : list.Count;
                int length;
                // A value read as byte[] is copied element by element, like a packed run, when the
                // element is neither a message nor itself a byte[].
                if (!isMessage && (fieldInfo?.ispacked == true || field.value is byte[] && propertyType.GetElementType() != typeof(byte[])))
                    length = (field.value as IList).Count + startIndex;
                else
                    length = startIndex + 1;
                // Example: an existing int[] {5, 6} and a packed run 7, 8, 9 give length 5, the
                // old values copied to slots 0 and 1, and the run into slots 2 to 4.
                var tArr = Array.CreateInstance(propertyType.GetElementType(), length);
                if (list != null)
                    list.CopyTo(tArr, 0);
                list = tArr;
                // The same test as the length calculation, so the copy fills exactly the slots
                // reserved for it.
                if (!isMessage && (fieldInfo?.ispacked == true || field.value is byte[] && propertyType.GetElementType() != typeof(byte[])))
                {
                    (field.value as IList).CopyTo(tArr, startIndex);
                }
                else if (isMessage)
                {
                    // A single nested message fills the one extra slot, decoded into the array's
                    // element type.
                    list[startIndex] = CreateMessage(propertyType.GetElementType(), field.value as byte[]);
                }
                else
                {
                    // The value is stored through the IList indexer, which throws when it does not
                    // match the array's element type.
                    list[startIndex] = field.value;
                }
            }
            else
            {
                // A List<T> is built for the first generic argument, so a declared IList<T> or
                // List<T> property receives a List<T>.
                list = Activator.CreateInstance(typeof(List<>).MakeGenericType(propertyType.GetGenericArguments()[0])) as IList;
            }
            return list;
        }

        /// <summary>
        /// Arrays are tested by element type and generic types by their first generic argument; any
        /// other type counts as no message.
        /// </summary>
        private static bool IsMessage(Type propertyType)
        {
            if (propertyType.IsArray)
            {
                return typeof(IProtoSupportSerialization).IsAssignableFrom(propertyType.GetElementType());
            }
            else if (propertyType.IsGenericType)
            {
                return typeof(IProtoSupportSerialization).IsAssignableFrom(propertyType.GetGenericArguments()[0]);
            }

            return false;
        }

        #endregion

        #region To protobuf stream

        /// <summary>
        /// 将一个符合消息协议和规范的类型转化为协议数据流
        /// </summary>
        /// <param name="message">已初始化的可支持解析的消息对象</param>
        /// <param name="outStream">输出数据的流</param>
        public static void CreateStream(IProtoSupportSerialization message, Stream outStream)
        {
            // A null message writes nothing, which is what makes a null nested message below
            // produce a field with an empty payload.
            if (message == null)
                return;
            // The message's own definitions, or else the global table, as the readers use.
            ProtoFieldInfo[] helpers = message.CreateHelpers() ?? GetHelpers(message.GetType());
            // Properties are read through cached accessors, found by each definition's name.
            var collection = PropertyAccessorCollection.Create(message.GetType());
            using (ProtoWriter writer = new ProtoWriter(outStream, true))
            {
                // Fields are written in the order of the definitions, not sorted by number.
                foreach (ProtoFieldInfo fieldInfo in helpers)
                {
                    var prAccessor = collection.GetProperty(fieldInfo.name);
                    object value = prAccessor.GetValue(message);
                    //checking the field kind
                    if ((fieldInfo.kind == LabelKinds.Repeated || fieldInfo.ispacked == true) && (value == null || value is IList))
                    {
                        //if not repeated and have no value of default, then ignore the value.
                        if ((fieldInfo.kind == LabelKinds.Optional || fieldInfo.kind == LabelKinds.Repeated) && (value == null || (value as IList).Count == 0))
                        {
                            continue;
                        }
                        switch (fieldInfo.type)
                        {
                            case ValueTypes.Bool:
                                // Each list case accepts an array of the exact element type as is,
                                // or else a List of that type copied with ToArray.
                                writer.WriteMessage(fieldInfo.number, value as bool[] ?? (value as List<bool>).ToArray(), fieldInfo.ispacked);
                                break;
                            case ValueTypes.Bytes:
                                // Bytes and String take no packing flag, as protobuf packs only
                                // scalar numeric types.
                                writer.WriteMessage(fieldInfo.number, value as byte[][] ?? (value as List<byte[]>).ToArray());
                                break;
                            case ValueTypes.Double:
                                writer.WriteMessage(fieldInfo.number, value as double[] ?? (value as List<double>).ToArray(), fieldInfo.ispacked);
                                break;
                            case ValueTypes.Enum:
                                // A list of an enum type is not a List<int>: its values are converted one by one.
                                writer.WriteMessage(fieldInfo.number, value as int[] ?? (value as IList).Cast<object>().Select(k => Convert.ToInt32(k)).ToArray(), false, false, fieldInfo.ispacked);
                                break;
                            case ValueTypes.Fixed32:
                                // For the integer types the first flag is set only for Fixed and
                                // SFixed types and the second only for SInt types, which protobuf
                                // encodes with ZigZag.
                                writer.WriteMessage(fieldInfo.number, value as uint[] ?? (value as List<uint>).ToArray(), true, fieldInfo.ispacked);
                                break;
                            case ValueTypes.Fixed64:
                                writer.WriteMessage(fieldInfo.number, value as ulong[] ?? (value as List<ulong>).ToArray(), true, fieldInfo.ispacked);
                                break;
                            case ValueTypes.Float:
                                writer.WriteMessage(fieldInfo.number, value as float[] ?? (value as List<float>).ToArray(), fieldInfo.ispacked);
                                break;
                            case ValueTypes.Group:
                                break;
                            case ValueTypes.Int32:
                                writer.WriteMessage(fieldInfo.number, value as int[] ?? (value as List<int>).ToArray(), false, false, fieldInfo.ispacked);
                                break;
                            case ValueTypes.Int64:
                                writer.WriteMessage(fieldInfo.number, value as long[] ?? (value as List<long>).ToArray(), false, false, fieldInfo.ispacked);
                                break;
                            case ValueTypes.Message:
                                //List不支持接口的协变，因此无法接受接口数组，数组检查采用接口
                                var list = value as IList;
                                // Each element is encoded into its own buffer and written as one
                                // occurrence of the field number, so a list of three children
                                // gives three occurrences.
                                foreach (var val in list)
                                {
                                    using (var tempStream = new MemoryStream())
                                    {
                                        // A null element encodes to nothing, so it is still
                                        // written as a zero-length occurrence.
                                        CreateStream(val as IProtoSupportSerialization, tempStream);
                                        writer.WriteMessage(fieldInfo.number, tempStream.ToArray());
                                    }
                                }
                                break;
                            case ValueTypes.SFixed32:
                                writer.WriteMessage(fieldInfo.number, value as int[] ?? (value as List<int>).ToArray(), true, false, fieldInfo.ispacked);
                                break;
                            case ValueTypes.SFixed64:
                                writer.WriteMessage(fieldInfo.number, value as long[] ?? (value as List<long>).ToArray(), true, false, fieldInfo.ispacked);
                                break;
                            case ValueTypes.SInt32:
                                writer.WriteMessage(fieldInfo.number, value as int[] ?? (value as List<int>).ToArray(), false, true, fieldInfo.ispacked);
                                break;
                            case ValueTypes.SInt64:
                                writer.WriteMessage(fieldInfo.number, value as long[] ?? (value as List<long>).ToArray(), false, true, fieldInfo.ispacked);
                                break;
                            case ValueTypes.String:
                                writer.WriteMessage(fieldInfo.number, value as string[] ?? (value as List<string>).ToArray());
                                break;
                            case ValueTypes.UInt32:
                                writer.WriteMessage(fieldInfo.number, value as uint[] ?? (value as List<uint>).ToArray(), false, fieldInfo.ispacked);
                                break;
                            case ValueTypes.UInt64:
                                writer.WriteMessage(fieldInfo.number, value as ulong[] ?? (value as List<ulong>).ToArray(), false, fieldInfo.ispacked);
                                break;
                            case ValueTypes.Unknown:
                            default:
                                // Any definition with an Unknown type aborts the encode with an
                                // exception.
                                throw new Exception();
                        }
                    }
                    else
                    {
                        //checking the value's default.
                        if(fieldInfo.kind == LabelKinds.Optional)
                        {
                            object defValue;
                            if (fieldInfo.default_value != null)
                                defValue = fieldInfo.default_value;
                            else if (fieldInfo.kind == LabelKinds.Optional && prAccessor.PropertyInfo.PropertyType.IsValueType)
                                defValue = Activator.CreateInstance(prAccessor.PropertyInfo.PropertyType);
                            else
                                defValue = null;
                            // object.Equals compares boxed values by type as well as content,
                            // which is why CreateHelpers converts declared defaults to the
                            // property's type.
                            if (object.Equals(value, defValue))
                            {
                                continue;
                            }
                        }
                        //若message为string的话，则null同样需要写入0x00
                        if (value == null)
                        {
                            // A null numeric or bool value is skipped even for non-optional kinds;
                            // null Bytes, String and Message values go on to the switch so the
                            // writer receives null.
                            if (fieldInfo.type != ValueTypes.Bytes && fieldInfo.type != ValueTypes.Message && fieldInfo.type != ValueTypes.String)
                                continue;
                            else
                                Debug.Assert(true, "Oups! Null value not fit ValueType.");
                        }
                        switch (fieldInfo.type)
                        {
                            case ValueTypes.Bool:
                                if (value != null)
                                    writer.WriteMessage(fieldInfo.number, (bool)value);
                                break;
                            case ValueTypes.Bytes:
                                writer.WriteMessage(fieldInfo.number, (byte[])value);
                                break;
                            case ValueTypes.Double:
                                if (value != null)
                                    writer.WriteMessage(fieldInfo.number, (double)value);
                                break;
                            case ValueTypes.Enum:
                                if (value != null)
                                    writer.WriteMessage(fieldInfo.number, (int)value, false, false);
                                break;
                            case ValueTypes.Fixed32:
                                if (value != null)
                                    writer.WriteMessage(fieldInfo.number, (uint)value, true);
                                break;
                            case ValueTypes.Fixed64:
                                if (value != null)
                                    writer.WriteMessage(fieldInfo.number, (ulong)value, true);
                                break;
                            case ValueTypes.Float:
                                if (value != null)
                                    writer.WriteMessage(fieldInfo.number, (float)value);
                                break;
                            case ValueTypes.Group:
                                break;
                            case ValueTypes.Int32:
                                if (value != null)
                                {
                                    // A property of another numeric or enum type mapped to Int32
                                    // by an attribute goes through Convert.ToInt32, so a short 7
                                    // is written as 7.
                                    if (value is int)
                                        writer.WriteMessage(fieldInfo.number, (int)value, false, false);
                                    else
                                        writer.WriteMessage(fieldInfo.number, Convert.ToInt32(value), false, false);
                                }
                                break;
                            case ValueTypes.Int64:
                                // The remaining casts unbox, so the property type has to match the
                                // wire type exactly; a long property declared Int32 converts, but
                                // an int property declared Int64 throws.
                                if (value != null)
                                    writer.WriteMessage(fieldInfo.number, (long)value, false, false);
                                break;
                            case ValueTypes.Message:
                                // A nested message is encoded into a buffer first so its length
                                // can be written before it; only a non-optional null one reaches
                                // here, and it yields an empty payload.
                                using (var tempStream = new MemoryStream())
                                {
                                    CreateStream(value as IProtoSupportSerialization, tempStream);
                                    writer.WriteMessage(fieldInfo.number, tempStream.ToArray());
                                }
                                break;
                            case ValueTypes.SFixed32:
                                if (value != null)
                                    writer.WriteMessage(fieldInfo.number, (int)value, true, false);
                                break;
                            case ValueTypes.SFixed64:
                                if (value != null)
                                    writer.WriteMessage(fieldInfo.number, (long)value, true, false);
                                break;
                            case ValueTypes.SInt32:
                                if (value != null)
                                    writer.WriteMessage(fieldInfo.number, (int)value, false, true);
                                break;
                            case ValueTypes.SInt64:
                                if (value != null)
                                    writer.WriteMessage(fieldInfo.number, (long)value, false, true);
                                break;
                            case ValueTypes.String:
                                writer.WriteMessage(fieldInfo.number, value as string);
                                break;
                            case ValueTypes.UInt32:
                                if (value != null)
                                    writer.WriteMessage(fieldInfo.number, (uint)value, false);
                                break;
                            case ValueTypes.UInt64:
                                if (value != null)
                                    writer.WriteMessage(fieldInfo.number, (ulong)value, false);
                                break;
                            case ValueTypes.Unknown:
                            default:
                                throw new Exception();
                        }
                    }
                }
                // Unknown fields kept from decoding are written after all defined fields, in the
                // order they were stored.
                if (message.UninterpretedFields != null)
                    writer.WriteAllMessages(outStream, message.UninterpretedFields.ToArray());
            }
        }

        /// <summary>
        /// 创建工具流
        /// </summary>
        /// <param name="message">已初始化的可支持解析的消息对象</param>
        /// <returns>序列化的流包装.</returns>
        public static Stream CreateStream(IProtoSupportSerialization message)
        {
            // Writing advances the MemoryStream's position, so a caller reading from the returned
            // stream needs to rewind it first; ToArray ignores the position.
            var res = new MemoryStream();
            CreateStream(message, res);
            return res;
        }

        /// <summary>
        /// 将未知的符合消息协议和规范的类型转化为协议数据流
        /// </summary>
        /// <param name="message">已初始化的可支持解析的消息对象</param>
        /// <param name="outStream">输出数据的流</param>
        public static void CreateStreamFromUnknown(object message, Stream outStream)
        {
            // Objects that implement the interface use their own encoder; anything else is encoded
            // from definitions derived by reflection.
            if (message is IProtoSupportSerialization)
            {
                CreateStream(message as IProtoSupportSerialization, outStream);
            }
            else
            {
                // CreateHelpers returns a registered entry when there is one, otherwise derives
                // the definitions and registers them, so CreateMessage can later decode this type
                // through GetHelpers.
                ProtoFieldInfo[] helpers = CreateHelpers(message.GetType());
                var collection = PropertyAccessorCollection.Create(message.GetType());
                using (ProtoWriter writer = new ProtoWriter(outStream, true))
                {
                    foreach (ProtoFieldInfo fieldInfo in helpers)
                    {
                        var prAccessor = collection.GetProperty(fieldInfo.name);
                        object value = prAccessor.GetValue(message);
                        //checking the field kind
                        if ((fieldInfo.kind == LabelKinds.Repeated || fieldInfo.ispacked == true) && (value == null || value is IList))
                        {
                            //if not repeated and have no value of default, then ignore the value.
                            if ((fieldInfo.kind == LabelKinds.Optional || fieldInfo.kind == LabelKinds.Repeated) && (value == null || (value as IList).Count == 0))
                            {
                                continue;
                            }
                            switch (fieldInfo.type)
                            {
                                case ValueTypes.Bool:
                                    writer.WriteMessage(fieldInfo.number, value as bool[] ?? (value as List<bool>).ToArray(), fieldInfo.ispacked);
                                    break;
                                case ValueTypes.Bytes:
                                    writer.WriteMessage(fieldInfo.number, value as byte[][] ?? (value as List<byte[]>).ToArray());
                                    break;
                                case ValueTypes.Double:
                                    writer.WriteMessage(fieldInfo.number, value as double[] ?? (value as List<double>).ToArray(), fieldInfo.ispacked);
                                    break;
                                case ValueTypes.Enum:
                                    // A list of an enum type is not a List<int>: its values are converted one by one.
                                    writer.WriteMessage(fieldInfo.number, value as int[] ?? (value as IList).Cast<object>().Select(k => Convert.ToInt32(k)).ToArray(), false, false, fieldInfo.ispacked);
                                    break;
                                case ValueTypes.Fixed32:
                                    writer.WriteMessage(fieldInfo.number, value as uint[] ?? (value as List<uint>).ToArray(), true, fieldInfo.ispacked);
                                    break;
                                case ValueTypes.Fixed64:
                                    writer.WriteMessage(fieldInfo.number, value as ulong[] ?? (value as List<ulong>).ToArray(), true, fieldInfo.ispacked);
                                    break;
                                case ValueTypes.Float:
                                    writer.WriteMessage(fieldInfo.number, value as float[] ?? (value as List<float>).ToArray(), fieldInfo.ispacked);
                                    break;
                                case ValueTypes.Group:
                                    break;
                                case ValueTypes.Int32:
                                    writer.WriteMessage(fieldInfo.number, value as int[] ?? (value as List<int>).ToArray(), false, false, fieldInfo.ispacked);
                                    break;
                                case ValueTypes.Int64:
                                    writer.WriteMessage(fieldInfo.number, value as long[] ?? (value as List<long>).ToArray(), false, false, fieldInfo.ispacked);
                                    break;
                                case ValueTypes.Message:
                                    //List不支持接口的协变，因此无法接受接口数组，数组检查采用接口
                                    var list = value as IList;
                                    foreach (var val in list)
                                    {
                                        using (var tempStream = new MemoryStream())
                                        {
                                            // Elements are encoded with this method rather than
                                            // CreateStream, so nested objects need not implement
                                            // the interface.
                                            CreateStreamFromUnknown(val, tempStream);
                                            writer.WriteMessage(fieldInfo.number, tempStream.ToArray());
                                        }
                                    }
                                    break;
                                case ValueTypes.SFixed32:
                                    writer.WriteMessage(fieldInfo.number, value as int[] ?? (value as List<int>).ToArray(), true, false, fieldInfo.ispacked);
                                    break;
                                case ValueTypes.SFixed64:
                                    writer.WriteMessage(fieldInfo.number, value as long[] ?? (value as List<long>).ToArray(), true, false, fieldInfo.ispacked);
                                    break;
                                case ValueTypes.SInt32:
                                    writer.WriteMessage(fieldInfo.number, value as int[] ?? (value as List<int>).ToArray(), false, true, fieldInfo.ispacked);
                                    break;
                                case ValueTypes.SInt64:
                                    writer.WriteMessage(fieldInfo.number, value as long[] ?? (value as List<long>).ToArray(), false, true, fieldInfo.ispacked);
                                    break;
                                case ValueTypes.String:
                                    writer.WriteMessage(fieldInfo.number, value as string[] ?? (value as List<string>).ToArray());
                                    break;
                                case ValueTypes.UInt32:
                                    writer.WriteMessage(fieldInfo.number, value as uint[] ?? (value as List<uint>).ToArray(), false, fieldInfo.ispacked);
                                    break;
                                case ValueTypes.UInt64:
                                    writer.WriteMessage(fieldInfo.number, value as ulong[] ?? (value as List<ulong>).ToArray(), false, fieldInfo.ispacked);
                                    break;
                                case ValueTypes.Unknown:
                                default:
                                    throw new Exception();
                            }
                        }
                        else
                        {
                            //checking the value's default.
                            if (fieldInfo.kind == LabelKinds.Optional)
                            {
                                // Optional reference-type values with no declared default compare
                                // with null, so a null string or nested object is skipped.
                                object defValue;
                                if (fieldInfo.default_value != null)
                                    defValue = fieldInfo.default_value;
                                else if (fieldInfo.kind == LabelKinds.Optional && prAccessor.PropertyInfo.PropertyType.IsValueType)
                                    defValue = Activator.CreateInstance(prAccessor.PropertyInfo.PropertyType);
                                else
                                    defValue = null;
                                if (object.Equals(value, defValue))
                                {
                                    continue;
                                }
                            }
                            // Unlike CreateStream, there is no null filter before this switch, so
                            // every case casts the value directly.
                            switch (fieldInfo.type)
                            {
                                case ValueTypes.Bool:
                                    writer.WriteMessage(fieldInfo.number, (bool)value);
                                    break;
                                case ValueTypes.Bytes:
                                    writer.WriteMessage(fieldInfo.number, (byte[])value);
                                    break;
                                case ValueTypes.Double:
                                    writer.WriteMessage(fieldInfo.number, (double)value);
                                    break;
                                case ValueTypes.Enum:
                                    writer.WriteMessage(fieldInfo.number, (int)value, false, false);
                                    break;
                                case ValueTypes.Fixed32:
                                    writer.WriteMessage(fieldInfo.number, (uint)value, true);
                                    break;
                                case ValueTypes.Fixed64:
                                    writer.WriteMessage(fieldInfo.number, (ulong)value, true);
                                    break;
                                case ValueTypes.Float:
                                    writer.WriteMessage(fieldInfo.number, (float)value);
                                    break;
                                case ValueTypes.Group:
                                    break;
                                case ValueTypes.Int32:
                                    // As in CreateStream, non-int values mapped to Int32, such as
                                    // enums or shorts, are converted with Convert.ToInt32.
                                    if (value is int)
                                        writer.WriteMessage(fieldInfo.number, (int)value, false, false);
                                    else
                                        writer.WriteMessage(fieldInfo.number, Convert.ToInt32(value), false, false);
                                    break;
                                case ValueTypes.Int64:
                                    writer.WriteMessage(fieldInfo.number, (long)value, false, false);
                                    break;
                                case ValueTypes.Message:
                                    using (var tempStream = new MemoryStream())
                                    {
                                        // Nested objects are encoded recursively with this same
                                        // method and written as length-delimited bytes.
                                        CreateStreamFromUnknown(value, tempStream);
                                        writer.WriteMessage(fieldInfo.number, tempStream.ToArray());
                                    }
                                    break;
                                case ValueTypes.SFixed32:
                                    writer.WriteMessage(fieldInfo.number, (int)value, true, false);
                                    break;
                                case ValueTypes.SFixed64:
                                    writer.WriteMessage(fieldInfo.number, (long)value, true, false);
                                    break;
                                case ValueTypes.SInt32:
                                    writer.WriteMessage(fieldInfo.number, (int)value, false, true);
                                    break;
                                case ValueTypes.SInt64:
                                    writer.WriteMessage(fieldInfo.number, (long)value, false, true);
                                    break;
                                case ValueTypes.String:
                                    writer.WriteMessage(fieldInfo.number, (string)value);
                                    break;
                                case ValueTypes.UInt32:
                                    writer.WriteMessage(fieldInfo.number, (uint)value, false);
                                    break;
                                case ValueTypes.UInt64:
                                    writer.WriteMessage(fieldInfo.number, (ulong)value, false);
                                    break;
                                case ValueTypes.Unknown:
                                default:
                                    throw new Exception();
                            }
                        }
                    }
                    // Unknown fields are found by property name, since the object does not
                    // implement the interface; a class without that property has none.
                    var uninterpretedFields = collection.GetProperty("UninterpretedFields")?.GetValue(message) as List<ProtoFieldResult>;
                    // Without such a property nothing follows the defined fields.
                    if (uninterpretedFields != null)
                        writer.WriteAllMessages(outStream, uninterpretedFields.ToArray());
                }
            }
        }

        /// <summary>
        /// 创建工具流
        /// </summary>
        /// <param name="message">消息类型的对象</param>
        /// <returns>序列化的流包装.</returns>
        public static Stream CreateStreamFromUnknown(object message)
        {
            // Interface types go straight to CreateStream, which creates the MemoryStream itself.
            if (message is IProtoSupportSerialization)
            {
                return CreateStream(message as IProtoSupportSerialization);
            }
            var res = new MemoryStream();
            CreateStreamFromUnknown(message, res);
            return res;
        }


        #endregion

        /// <summary>
        /// 对指定的类型注册fieldInfos，完成改类型的全局序列化管理
        /// </summary>
        /// <param name="type">指定的类型</param>
        /// <param name="fieldInfos">序列化字段定义集合</param>
        [SuppressMessage("ReSharper", "PossibleInvalidOperationException")]
        public static void AddHelper(Type type, params ProtoFieldInfo[] fieldInfos)
        {
            // The table is created on first use; registering replaces any earlier entry for the
            // type, including one CreateHelpers stored, and an empty argument list registers a
            // type that encodes and decodes no fields.
            if (_GlobalHelpers == null)
                _GlobalHelpers = new Hashtable();
            _GlobalHelpers[type] = fieldInfos;
        }
        /// <summary>
        /// 移除指定类型的全局注册
        /// </summary>
        /// <param name="type">指定的类型</param>
        public static void RemoveHelper(Type type)
        {
            // After removal, the next CreateHelpers call rebuilds the definitions by reflection,
            // and decoding a plain type fails until that happens.
            if (_GlobalHelpers != null)
                _GlobalHelpers.Remove(type);
        }

        /// <summary>
        /// 获取系统全局序列化注册表
        /// </summary>
        private static Hashtable _GlobalHelpers;

        /// <summary>
        /// 获取指定类型的序列化定义
        /// </summary>
        /// <param name="type">指定类型.</param>
        /// <returns>类型定义的定义结果集合.</returns>
        public static ProtoFieldInfo[] GetHelpers(Type type)
        {
            // Returns null when nothing has been registered yet or the type has no entry;
            // otherwise the stored array itself, so edits to its elements affect every later read
            // and write of that type.
            if (_GlobalHelpers == null)
                return null;
            return _GlobalHelpers[type] as ProtoFieldInfo[];
        }

        /// <summary>
        /// Names of the metadata properties that AppendMeta fills; CreateHelpers leaves them out
        /// unless an attribute gives them a number of 1 or more.
        /// </summary>
        private static List<string> excludeMembers = new List<string>()
        {
            "PresentFieldList", "UninterpretedFields"
        };

        /// <summary>
        /// Returns the first ProtoMemberAttribute on the property, inherited ones included,
        /// consulting and filling the per-type cache; a null result is cached too.
        /// </summary>
        private static ProtoMemberAttribute GetAttributes(Type type, PropertyInfo prop)
        {
            ProtoMemberAttribute attr;
            Dictionary<PropertyInfo, ProtoMemberAttribute> props;
            if (_cachedAttribs.TryGetValue(type, out props))
            {
                if (props.TryGetValue(prop, out attr))
                    return attr;
            }
            else
            {
                _cachedAttribs[type] = props = new Dictionary<PropertyInfo, ProtoMemberAttribute>();
            }

            // The attribute is read and cached in one step, whether the type entry existed or was
            // just created.
            props[prop] = attr = prop.GetCustomAttributes(typeof(ProtoMemberAttribute), true).FirstOrDefault() as ProtoMemberAttribute;
            return attr;
        }

        /// <summary>
        /// 根据指定的类型创建协议消息交互定义
        /// <seealso cref="excludeMembers"/> 用于过滤指定的属性，若想对一个属性过滤，在其标签中写入 ProtoMember(0)
        /// 若类型无法映射，将会抛出异常 NotSupportedException
        /// </summary>
        /// <param name="type">指定类型.</param>
        /// <param name="numberMap">映射表，如果成员未指定number，则按索引添加</param>
        /// <returns>类型定义列表.</returns>
        public static ProtoFieldInfo[] CreateHelpers(Type type, Dictionary<int, int> numberMap = null)
        {
            // A registered entry is returned unchanged, and numberMap plays no part in that case.
            ProtoFieldInfo[] res = null;
            if ((res = _GlobalHelpers?[type] as ProtoFieldInfo[]) != null)
                return res;

            // ReSharper disable once InconsistentNaming
            var descriptor = PropertyAccessorCollection.Create(type);
            List<ProtoFieldInfo> fieldInfos = new List<ProtoFieldInfo>(descriptor.Count);
            int index = 0;
            List<int> numbers = new List<int>(), indices = new List<int>();
            // The enumeration order fixes both the numberMap index and the order in which
            // automatic numbers are handed out.
            foreach (IPropertyAccessor member in descriptor.EnumeratePropertiesOrdered())
            {
                // Read-only properties are left out because decoding has to assign them.
                if (!member.PropertyInfo.CanWrite || !member.HasSetter)
                    continue;
                var propType = member.PropertyInfo.PropertyType;
                var attr = GetAttributes(type, member.PropertyInfo);
                // An attribute number of 0 excludes any property; the metadata names are excluded
                // unless numbered 1 or more, so PresentFieldList with no attribute is skipped but
                // with number 4 becomes field 4.
                if (attr?.Number == 0 || ((attr == null || attr.Number < 1) && excludeMembers.IndexOf(member.PropertyInfo.Name) != -1))
                    continue;

                ProtoFieldInfo fieldInfo = new ProtoFieldInfo() { name = member.PropertyInfo.Name, };
                // With no attribute, or number -1, the number comes from numberMap by index among
                // the included properties, so a map {0: 10} gives the first included property 10;
                // otherwise -1 marks it for automatic numbering below.
                if (attr == null || attr.Number == -1)
                {
                    int num;
                    if(numberMap != null && numberMap.TryGetValue(index, out num))
                    {
                        fieldInfo.number = num;
                        indices.Add(num);
                    }
                    else
                        fieldInfo.number = -1;
                }
                else
                {
                    fieldInfo.number = attr.Number;
                    // Numbers taken explicitly or from the map are collected so automatic numbers
                    // avoid them.
                    indices.Add(attr.Number);
                }
                //the type is list.
                if (propType != typeof(byte[]) && (propType.IsArray || typeof(IList).IsAssignableFrom(propType)))
                {
                    var genericParamType = propType.IsArray ? propType.GetElementType() : propType.GetGenericArguments()[0];
                    fieldInfo.kind = LabelKinds.Repeated;
                    // A List<byte[]> skips this branch and maps to Bytes, while a List<int[]> maps
                    // to Message in GetValueType.
                    if (genericParamType != typeof(byte[]) && (genericParamType.IsArray || typeof(IList).IsAssignableFrom(genericParamType)))
                    {
                        var itemType = propType.IsArray ? propType.GetElementType() : propType.GetGenericArguments()[0];
                        fieldInfo.ispacked = itemType.IsValueType;
                    }
                    else if (genericParamType.IsValueType)
                    {
                        // Value-type elements are packed by default, so List<int> becomes a packed
                        // repeated Int32, while List<string> stays unpacked.
                        fieldInfo.ispacked = true;
                    }
                    fieldInfo.type = GetValueType(genericParamType);
                }
                //just one value
                else if (propType.IsValueType)
                {
                    fieldInfo.kind = LabelKinds.Optional;
                    // The CLR type is mapped before the attribute is read, so an unsupported type
                    // such as short or decimal throws NotSupportedException even when the
                    // attribute names a wire type.
                    fieldInfo.type = GetValueType(propType);
                }
                else
                {
                    fieldInfo.kind = LabelKinds.Optional;
                    fieldInfo.type = GetValueType(propType);
                    
                }
                // then check if the ProtoMemberAttribute is setted?
                if (attr != null)
                {
                    // Attribute settings override what was inferred; for example an int property
                    // whose attribute names SInt32 is then written with the SInt encoding.
                    if (attr.DataType != ValueTypes.Unknown)
                        fieldInfo.type = attr.DataType;
                    if (attr.Kind != LabelKinds.NotDefined)
                        fieldInfo.kind = attr.Kind;
                    if (attr.PackMode != ProtoPackMode.NotSet)
                        fieldInfo.ispacked = attr.PackMode == ProtoPackMode.Packed;
                }
                // A declared [DefaultValue] is held in the property's own type, as the writer
                // compares with it (a boxed int 0 never equals a ulong 0).
                var declared = member.PropertyInfo.GetCustomAttributes(typeof(DefaultValueAttribute), true).FirstOrDefault() as DefaultValueAttribute;
                if (declared?.Value != null)
                    fieldInfo.default_value = propType.IsEnum ? Enum.ToObject(propType, declared.Value) : Convert.ChangeType(declared.Value, propType);
                fieldInfos.Add(fieldInfo);
                // The index counts only included properties, matching the keys numberMap expects.
                index++;
            }
            // Unnumbered properties get the smallest unused positive numbers in order: with
            // explicit numbers 1 and 3, two unnumbered properties get 2 and then 4, as num skips
            // taken values and moves past each one it assigns.
            if(indices.Count < fieldInfos.Count)
            {
                int num = 1;
                foreach(var fieldInfo in fieldInfos)
                {
                    if(fieldInfo.number == -1)
                    {
                        while(indices.IndexOf(num) != -1)
                            num++;
                        fieldInfo.number = num++;
                    }
                }
            }
            if (_GlobalHelpers == null)
                _GlobalHelpers = new Hashtable();
            // The result is stored in the global table, so later calls and decoding of this type
            // reuse it.
            _GlobalHelpers[type] = res = fieldInfos.ToArray();
            return res;
        }

        /// <summary>
        /// Maps a CLR type to its default wire type: a fixed set of value types, enums, string,
        /// byte[], and Message for every other reference type.
        /// </summary>
        private static ValueTypes GetValueType(Type valueType, Type listType = null)
        {
            if (valueType.IsValueType)
            {
                if (valueType == typeof(int))
                {
                    return ValueTypes.Int32;
                }
                else if (valueType == typeof(long))
                {
                    return ValueTypes.Int64;
                }
                else if (valueType == typeof(uint))
                {
                    return ValueTypes.UInt32;
                }
                else if (valueType == typeof(ulong))
                {
                    return ValueTypes.UInt64;
                }
                else if (valueType == typeof(float))
                {
                    return ValueTypes.Float;
                }
                else if (valueType == typeof(double))
                {
                    return ValueTypes.Double;
                }
                else if (valueType == typeof(bool))
                {
                    return ValueTypes.Bool;
                }
                else if (valueType.IsEnum)
                {
                    return ValueTypes.Enum;
                }
                // Any other value type, such as byte, short, decimal or a struct, is rejected
                // here.
                throw new NotSupportedException();
            }
            else
            {
                if (valueType == typeof(string))
                {
                    return ValueTypes.String;
                }
                if (valueType.IsArray || typeof(IList).IsAssignableFrom(valueType))
                {
                    // Only byte[] maps to Bytes; every other array or list, and every other class,
                    // is treated as a nested message.
                    if (valueType == typeof(byte[])) return ValueTypes.Bytes;
                }
                return ValueTypes.Message;
            }
        }
    }
}
