/*
 * Abstract base for messages whose fields live in public properties, read and written by
 * reflection. LoadFromStream builds an instance, gets the subclass's field descriptions from
 * CreateHelpers, reads every field with ProtoReader, and stores each one in the property named by
 * its description, keeping the rest as uninterpreted fields. Serialize later walks the fields that
 * this read recorded, writes each known field once from its property's current value through
 * ProtoWriter, and appends the uninterpreted ones. Deserialize goes through LoadFromStream and
 * returns a new message, so writing depends on the fields list that a read filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ProtoBuffer.Serialization
{
    public abstract class ProtoMessage : IProtoSerializable, IProtoSupportSerialization, IProtoDeserializable
    {
        // Fields & Properties (Publics)

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<int> PresentFieldList
        {
            // Every field number read, once per occurrence, so a field that came three times is
            // listed three times; created empty on first access.
            get { if (m_PresentFieldList == null) m_PresentFieldList = new List<int>(); return m_PresentFieldList; }
        }
        private List<int> m_PresentFieldList;

        /// <summary>
        /// Each field read, known or not, in the order read; Serialize walks this list, so a
        /// property whose field was never read is never written.
        /// </summary>
        private List<ProtoFieldResult> ProtoFields
        {
            get { if (m_ProtoFields == null) m_ProtoFields = new List<ProtoFieldResult>(); return m_ProtoFields; }
        }
        private List<ProtoFieldResult> m_ProtoFields;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<ProtoFieldResult> UninterpretedFields
        {
            // Fields with no description or no matching property, kept as read so Serialize can
            // write them back after the known ones.
            get { if (m_UninterpretedFields == null) m_UninterpretedFields = new List<ProtoFieldResult>(); return m_UninterpretedFields; }
        }
        private List<ProtoFieldResult> m_UninterpretedFields;

        /// <summary>
        /// Returns null, not an empty list, until LoadFromStream has read at least one field.
        /// </summary>
        public IReadOnlyList<int> OriginalFieldOrder { get { return m_OriginalFieldOrder; } }
        private List<int> m_OriginalFieldOrder;

        /// <summary>
        /// Field descriptions per runtime type; because the field is static in this non-generic
        /// class, one table is shared by every subclass.
        /// </summary>
        private static Hashtable s_ProtoHelpers;



        // Methods (Privates)

        protected abstract ProtoFieldInfo[] CreateHelpers();

        // IProtoSupportSerialization Implementation
        ProtoFieldInfo[] IProtoSupportSerialization.CreateHelpers()
        {
            // Callers through the interface get the cached descriptions, while LoadFromStream and
            // Serialize call the protected CreateHelpers directly and build them anew each time.
            return GetProtoHelpers();
        }


        /// <summary>
        /// Builds the table on the first call and then adds one entry per runtime type; because
        /// Contains is checked, a type whose CreateHelpers returned null keeps that null and is not
        /// rebuilt.
        /// </summary>
        private ProtoFieldInfo[] GetProtoHelpers()
        {
            var type = GetType();
            ProtoFieldInfo[] helpers;

            if (s_ProtoHelpers == null)
            {
                helpers = CreateHelpers();
                s_ProtoHelpers = new Hashtable { { type, helpers } };
            }
            else
            {
                helpers = s_ProtoHelpers[type] as ProtoFieldInfo[];
                if (helpers == null && s_ProtoHelpers.Contains(type) == false)
                {
                    s_ProtoHelpers[type] = (helpers = CreateHelpers());
                }
            }

            return helpers;
        }


        public static T LoadFromStream<T>(Stream stream)
            where T : ProtoMessage
        {
            // T needs a public parameterless constructor.
            T message = Activator.CreateInstance<T>();

            // Get all field helpers
            var helpers = message.CreateHelpers();
            // Two descriptions with the same number make ToDictionary throw.
            var helper_dic = helpers.ToDictionary(k => k.number, v => v);

            // Deserialize a message
            var pr = new ProtoReader();
            var fields = pr.ReadAllMessages(stream, helpers);

            // Use reflection to access message properties
            var properties = message.GetType().GetProperties();
            // Keyed by property name, which is matched against each description's name below.
            var property_dic = properties.ToDictionary(k => k.Name, p => p);

            foreach (var f in fields)
            {
                // Set fields
                message.ProtoFields.Add(f);

                // PresentFieldList
                if (message.m_PresentFieldList == null)
                    message.m_PresentFieldList = new List<int>();
                message.m_PresentFieldList.Add(f.number);

                // OriginalFieldOrder
                if (message.m_OriginalFieldOrder == null)
                    message.m_OriginalFieldOrder = new List<int>();
                // Gets the same numbers in the same order as PresentFieldList; it is created only
                // here, so it stays null when nothing was read.
                message.m_OriginalFieldOrder.Add(f.number);

                ProtoFieldInfo helper;
                // A field goes to UninterpretedFields when no description has its number, the
                // description has no name, or no property has that name; it stays in ProtoFields
                // in every case.
                if (helper_dic.TryGetValue(f.number, out helper))
                {
                    if (!string.IsNullOrEmpty(helper.name))
                    {
                        PropertyInfo pi;
                        if (property_dic.TryGetValue(helper.name, out pi))
                        {
                            var value = f.value;
                            // For an array property the element type is used, so nested messages
                            // are built and runs are joined per element.
                            var type = pi.PropertyType.IsArray ? pi.PropertyType.GetElementType() : pi.PropertyType;
                            // A nested message is read from the field's bytes into its own type.
                            if (helper.type == ValueTypes.Message && typeof(ProtoMessage).IsAssignableFrom(type))
                                value = ((ProtoMessage)Activator.CreateInstance(type)).Deserialize((byte[])value);
                            // A repeated field may come as several occurrences, each one element or
                            // one packed run; their elements are joined in the order read.
                            if (helper.kind == LabelKinds.Repeated && pi.PropertyType.IsArray)
                            {
                                // Any array already in the property, including one set by the
                                // constructor, comes first. Example: the property holds {1, 2} and
                                // a packed run {3, 4} arrives, giving {1, 2, 3, 4}; a later single
                                // 5 is wrapped as {5} and gives {1, 2, 3, 4, 5}.
                                var old = pi.GetValue(message, null) as Array ?? Array.CreateInstance(type, 0);
                                var run = pi.PropertyType.IsInstanceOfType(value) ? (Array)value : new[] { value };
                                var joined = Array.CreateInstance(type, old.Length + run.Length);
                                old.CopyTo(joined, 0);
                                run.CopyTo(joined, old.Length);
                                value = joined;
                            }
                            // Set property
                            pi.SetValue(message, value, null);
                            // Skips the unknown-field store below for a field that found its
                            // property.
                            continue;
                        }
                    }
                }

                // Save unknown fields
                if (message.m_UninterpretedFields == null)
                    message.m_UninterpretedFields = new List<ProtoFieldResult>();
                message.m_UninterpretedFields.Add(f);
            }

            return message;
        }

        /// <summary>
        /// Returns a new message built from the bytes; this instance is not changed.
        /// </summary>
        public object Deserialize(byte[] data)
        {
            using (var ms = new MemoryStream(data))
            {
                return Deserialize(ms);
            }
        }

        /// <summary>
        /// Reads a new message of this instance's runtime type through LoadFromStream.
        /// </summary>
        public object Deserialize(Stream stream)
        {
            // LoadFromStream is generic, so reflection closes it over the runtime type; the
            // nested-message case in LoadFromStream relies on this, because the result must be of
            // the property's own type.
            return typeof(ProtoMessage).GetMethod(nameof(LoadFromStream)).MakeGenericMethod(GetType()).Invoke(null, new object[] { stream });
        }

        /// <summary>
        /// Same as Serialize.
        /// </summary>
        public byte[] Save()
        {
            return Serialize();
        }
        public void Save(Stream stream)
        {
            Serialize(stream);
        }

        public byte[] Serialize()
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms);
                return ms.ToArray();
            }
        }

        public void Serialize(Stream stream)
        {
            // Get all field helpers
            var helpers = CreateHelpers();
            var helper_dic = helpers.ToDictionary(k => k.number, v => v);

            // writer
            var writer = new ProtoWriter(stream, true);

            // Use reflection to access message properties
            var properties = GetType().GetProperties();
            var property_dic = properties.ToDictionary(k => k.Name, p => p);

            IEnumerable<MethodInfo> methods = null;
            // A field read several times holds all of its elements, so it is written once.
            var written = new HashSet<int>();

            // Known fields come out in the order they were first read, and unknown ones follow
            // them.
            foreach (var f in ProtoFields)
            {
                ProtoFieldInfo helper;
                // written.Add runs only for a described field and returns false on its second and
                // later occurrences, so a field read as several occurrences is written once with
                // all its elements.
                if (helper_dic.TryGetValue(f.number, out helper) && written.Add(f.number))
                {
                    if (!string.IsNullOrEmpty(helper.name))
                    {
                        PropertyInfo pi;
                        if (property_dic.TryGetValue(helper.name, out pi))
                        {
                            var value = pi.GetValue(this, null);

                            // Check if value should be serialized.
                            bool shouldSerialize;
                            // Required fields are always written; otherwise a DefaultValue
                            // attribute decides, and failing that a ShouldSerialize method named
                            // after the property does, with no such method meaning write. Example:
                            // with [DefaultValue(0)] and the property at 0, the values are equal
                            // and the field is skipped.
                            if (helper.kind == LabelKinds.Required)
                            {
                                shouldSerialize = true;
                            }
                            else if (pi.IsDefined(typeof(DefaultValueAttribute), false))
                            {
                                // The default is looked up through the property named by f.name,
                                // and compared by value.
                                var def = GetDefaultValue(f.name);
                                // protobuf-net rule: https://code.google.com/p/protobuf-net/wiki/Serialization
                                shouldSerialize = !object.Equals(value, def);
                            }
                            else
                            {
                                // The ShouldSerialize candidates are gathered at most once per
                                // call, and only when some field reaches this branch.
                                if (methods == null)
                                    methods = GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                                                       .Where(k => k.Name.StartsWith("ShouldSerialize"));

                                // Invoke "ShouldSerializeXXX()" method
                                var m = (methods != null) ? methods.FirstOrDefault(k => k.Name == "ShouldSerialize" + helper.name) : null;
                                // The method is chosen by name alone and is invoked with no
                                // arguments; its result is cast to bool.
                                shouldSerialize = (m != null) ? (bool)m.Invoke(this, null) : true;
                            }

                            if (!shouldSerialize)
                                continue;

                            // A packed flag sends even a non-repeated field to the array writer,
                            // so its property must then hold an array.
                            if (helper.kind == LabelKinds.Repeated || helper.ispacked)
                            {
                                WriteArrayValue(writer, f, helper, value);
                            }
                            else
                            {
                                WriteValue(writer, f, helper, value);
                            }
                        }
                    }
                }
            }

            // Unknown fields are written as they were read, after all known ones.
            writer.WriteAllMessages(stream, UninterpretedFields.ToArray());
        }

        /// <summary>
        /// The value must already be an array of the matching CLR type, or the cast throws. Types
        /// not listed are skipped without writing anything.
        /// </summary>
        private void WriteArrayValue(ProtoWriter writer, ProtoFieldResult field, ProtoFieldInfo helper, object value)
        {
            switch (helper.type)
            {
                case ValueTypes.Bool:
                    writer.WriteMessage(field.number, (bool[])value, helper.ispacked);
                    break;
                case ValueTypes.Bytes:
                    writer.WriteMessage(field.number, (byte[][])value);
                    break;
                case ValueTypes.Double:
                    writer.WriteMessage(field.number, (double[])value, helper.ispacked);
                    break;
                case ValueTypes.Int32:
                case ValueTypes.Enum:
                case ValueTypes.SFixed32:
                case ValueTypes.SInt32:
                    // The two flags are true only for SFixed32 and SInt32 respectively, so Int32
                    // and Enum are written with both false.
                    writer.WriteMessage(field.number, (int[])value, helper.type == ValueTypes.SFixed32, helper.type == ValueTypes.SInt32, helper.ispacked);
                    break;
                case ValueTypes.Fixed32:
                case ValueTypes.UInt32:
                    // Only Fixed32 sets the flag; UInt32 passes false.
                    writer.WriteMessage(field.number, (uint[])value, helper.type == ValueTypes.Fixed32, helper.ispacked);
                    break;
                case ValueTypes.Int64:
                case ValueTypes.SFixed64:
                case ValueTypes.SInt64:
                    writer.WriteMessage(field.number, (long[])value, helper.type == ValueTypes.SFixed64, helper.type == ValueTypes.SInt64, helper.ispacked);
                    break;
                case ValueTypes.UInt64:
                case ValueTypes.Fixed64:
                    writer.WriteMessage(field.number, (ulong[])value, helper.type == ValueTypes.Fixed64, helper.ispacked);
                    break;
                case ValueTypes.Float:
                    writer.WriteMessage(field.number, (float[])value, helper.ispacked);
                    break;
                case ValueTypes.String:
                    writer.WriteMessage(field.number, (string[])value);
                    break;
                case ValueTypes.Message:
                    // Each element is written separately, either as raw bytes or serialized from
                    // its own properties, so a message list is never packed.
                    foreach (var item in (Array)value)
                        writer.WriteMessage(field.number, item as byte[] ?? ((ProtoMessage)item).Serialize());
                    break;
            }
        }

        /// <summary>
        /// Unboxes the value to the CLR type for the field type, so the boxed type must match: an
        /// Int32 field holding a boxed long throws InvalidCastException. Field types that are not
        /// listed write nothing.
        /// </summary>
        private void WriteValue(ProtoWriter writer, ProtoFieldResult field, ProtoFieldInfo helper, object value)
        {
            switch (helper.type)
            {
                case ValueTypes.Bool:
                    writer.WriteMessage(field.number, (bool)value);
                    break;
                case ValueTypes.Bytes:
                    writer.WriteMessage(field.number, (byte[])value);
                    break;
                case ValueTypes.Double:
                    writer.WriteMessage(field.number, (double)value);
                    break;
                case ValueTypes.Int32:
                case ValueTypes.Enum:
                case ValueTypes.SFixed32:
                case ValueTypes.SInt32:
                    writer.WriteMessage(field.number, (int)value, helper.type == ValueTypes.SFixed32, helper.type == ValueTypes.SInt32);
                    break;
                case ValueTypes.Fixed32:
                case ValueTypes.UInt32:
                    writer.WriteMessage(field.number, (uint)value, helper.type == ValueTypes.Fixed32);
                    break;
                case ValueTypes.Int64:
                case ValueTypes.SFixed64:
                case ValueTypes.SInt64:
                    writer.WriteMessage(field.number, (long)value, helper.type == ValueTypes.SFixed64, helper.type == ValueTypes.SInt64);
                    break;
                case ValueTypes.UInt64:
                case ValueTypes.Fixed64:
                    writer.WriteMessage(field.number, (ulong)value, helper.type == ValueTypes.Fixed64);
                    break;
                case ValueTypes.Float:
                    writer.WriteMessage(field.number, (float)value);
                    break;
                case ValueTypes.String:
                    writer.WriteMessage(field.number, (string)value);
                    break;
                case ValueTypes.Message:
                    // A nested message is written from its raw bytes, or from its own fields.
                    writer.WriteMessage(field.number, value as byte[] ?? ((ProtoMessage)value).Serialize());
                    break;
            }
        }



        // Reflection helper

        private T GetDefaultValue<T>(string propertyName)
        {
            // Returns the DefaultValue attribute's value cast to T, or default(T) when the
            // property has no such attribute.
            var pi = GetType().GetProperty(propertyName);
            var attribute = pi.GetCustomAttributes(typeof(DefaultValueAttribute), false).FirstOrDefault() as DefaultValueAttribute;
            if (attribute != null)
            {
                return (T)attribute.Value;
            }
            return default(T);
        }
        private object GetDefaultValue(string propertyName)
        {
            // Gives the value a property is compared with: its DefaultValue, else the CLR default
            // of its type (0 for int, false for bool) created through Activator, else null for
            // reference types.
            var pi = GetType().GetProperty(propertyName);
            var attribute = pi.GetCustomAttributes(typeof(DefaultValueAttribute), false).FirstOrDefault() as DefaultValueAttribute;
            if (attribute != null)
                return attribute.Value;
            else if (pi.PropertyType.IsValueType)
                return Activator.CreateInstance(pi.PropertyType);
            else
                return null;
        }
    }
}
