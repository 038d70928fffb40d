/*
 * Non-abstract message base that hands all work to ProtoFactory: field descriptions come from the
 * type argument T, reading passes this instance and the input to ReadMessage, and writing goes
 * through CreateStream. It keeps the present and uninterpreted field lists, created empty on first
 * access.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.IO;
using System.Linq;

namespace ProtoBuffer.Serialization
{
    public class ProtoMessageBaseReduce<T> : IProtoSerializable, IProtoSupportSerialization, IProtoDeserializableNEW
    {
        /// <summary>
        /// The default of a bytes field that is absent: [DefaultValue(NullArray)].
        /// </summary>
        protected const byte[] NullArray = null;

        // Fields & Properties (Publics)

        // extension pattern (protobuf-net)
        // https://code.google.com/p/protobuf-net/wiki/Serializers#Partial_and_Property-based

        [ProtoMember(0)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<int> PresentFieldList
        {
            // Both list properties carry ProtoMember(0) and have lazy getters with no setter, so
            // callers change them only by editing the list returned.
            get { if (presentFieldList == null) presentFieldList = new List<int>(); return presentFieldList; }
        }
        private List<int> presentFieldList;

        [ProtoMember(0)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<ProtoFieldResult> UninterpretedFields
        {
            get { if (uninterpretedFields == null) uninterpretedFields = new List<ProtoFieldResult>(); return uninterpretedFields; }
        }
        private List<ProtoFieldResult> uninterpretedFields;

        

        // Methods (Publics)

        public ProtoFieldInfo[] CreateHelpers(){ return ProtoFactory.CreateHelpers(typeof(T), null);}

        public void Deserialize(Stream stream)
        {
            ProtoFactory.ReadMessage(this, stream);
        }

        public void Deserialize(byte[] data)
        {
            ProtoFactory.ReadMessage(this, data);
        }

        public byte[] Serialize()
        {
            // The stream CreateStream returns for this instance is taken as a MemoryStream, copied
            // out with ToArray and disposed.
            using (var ms = ProtoFactory.CreateStream(this) as MemoryStream)
            {
                return ms.ToArray();
            }
        }

        public void Serialize(Stream stream)
        {
            ProtoFactory.CreateStream(this, stream);
        }
    }
}
