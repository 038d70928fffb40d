/*
 * Generic form of the same abstract base: subclasses implement stream reading and writing, and
 * this class adds byte-array wrappers, lazily created field lists and cached field descriptions. T
 * is unconstrained and appears only in the Load methods, which return default(T) whatever they are
 * given, so null when T is a reference type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.IO;
using System.Linq;

namespace ProtoBuffer.Serialization
{
    public abstract class ProtoMessageBase<T> : IProtoSerializable, IProtoSupportSerialization, IProtoDeserializableNEW
    {
        // Fields & Properties (Publics)

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<int> PresentFieldList
        {
            get { if (m_PresentFieldList == null) m_PresentFieldList = new List<int>(); return m_PresentFieldList; }
        }
        private List<int> m_PresentFieldList;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ProtoFieldResult> ProtoFields
        {
            get { if (m_ProtoFields == null) m_ProtoFields = new List<ProtoFieldResult>(); return m_ProtoFields; }
        }
        private List<ProtoFieldResult> m_ProtoFields;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<ProtoFieldResult> UninterpretedFields
        {
            get { if (m_UninterpretedFields == null) m_UninterpretedFields = new List<ProtoFieldResult>(); return m_UninterpretedFields; }
        }
        private List<ProtoFieldResult> m_UninterpretedFields;

        /// <summary>
        /// Static in a generic class, so each closed type such as ProtoMessageBase&lt;X&gt; has its
        /// own table, shared only by subclasses with the same T.
        /// </summary>
        private static Hashtable s_ProtoHelpers;


        // Methods (Privates)

        protected abstract ProtoFieldInfo[] CreateHelpers();

        // IProtoSupportSerialization Implementation
        ProtoFieldInfo[] IProtoSupportSerialization.CreateHelpers()
        {
            return GetProtoHelpers();
        }


        /// <summary>
        /// Creates the table on the first call for this closed type and adds one entry per runtime
        /// type after that.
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


        public ProtoMessageBase() { }
        /// <summary>
        /// The abstract Deserialize runs here, before the subclass constructor body.
        /// </summary>
        protected ProtoMessageBase(byte[] data)
        {
            Deserialize(data);
        }
        protected ProtoMessageBase(Stream stream)
        {
            Deserialize(stream);
        }

        public static T Load(byte[] data) { return default(T); }
        public static T Load(Stream stream) { return default(T); }

        /// <summary>
        /// Collects what the abstract Serialize writes into a MemoryStream and returns a copy of
        /// its bytes.
        /// </summary>
        public byte[] Serialize()
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms);
                return ms.ToArray();
            }
        }
        public abstract void Serialize(Stream stream);


        /// <summary>
        /// Wraps the bytes in a MemoryStream that is disposed after the abstract Deserialize
        /// returns.
        /// </summary>
        public void Deserialize(byte[] data)
        {
            using (var ms = new MemoryStream(data))
            {
                Deserialize(ms);
            }
        }
        public abstract void Deserialize(Stream stream);
    }
}
