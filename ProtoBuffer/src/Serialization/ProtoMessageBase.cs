/*
 * Abstract base for messages that do their own reading and writing: subclasses implement
 * Serialize(Stream) and Deserialize(Stream), and this class wraps both for byte arrays through a
 * MemoryStream. It also holds lazily created lists of present, read and uninterpreted fields,
 * which this class itself never fills, and a per-type cache of field descriptions. The static Load
 * methods return null whatever they are given.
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
    public abstract class ProtoMessageBase : IProtoSerializable, IProtoSupportSerialization, IProtoDeserializableNEW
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
        /// One table serves all subclasses, since this class is not generic; entries are keyed by
        /// runtime type.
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
        /// Builds the descriptions on the first request for a type, then returns the stored array.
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
        /// Calls the abstract Deserialize from the base constructor, so the subclass override runs
        /// before the subclass constructor body, and any field set only in that body is not set
        /// yet.
        /// </summary>
        protected ProtoMessageBase(byte[] data)
        {
            Deserialize(data);
        }
        protected ProtoMessageBase(Stream stream)
        {
            Deserialize(stream);
        }

        /// <summary>
        /// Both overloads ignore their argument and return null.
        /// </summary>
        public static ProtoMessageBase Load(byte[] data) { return null; }
        public static ProtoMessageBase Load(Stream stream) { return null; }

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
        /// The MemoryStream is disposed as soon as the abstract Deserialize returns.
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
