/*
 * Turns an object into bytes in a MemoryStream and back using BinaryFormatter; DeSerializeBinary
 * reads the stream SerializeBinary returns.
 */
using System.Runtime.Serialization.Formatters.Binary;//采用内建的二进行流的方式
using System.IO;
using System.Windows.Forms;

namespace zentedor.myclass
{
    public class ClassSerializers
    {
        public ClassSerializers()
        {
        }

        public MemoryStream SerializeBinary(object request)
        {
            BinaryFormatter serializer = new BinaryFormatter();
            MemoryStream memStream = new MemoryStream();
            serializer.Serialize(memStream, request);
            // The stream is left at its end, so readers must rewind it first.
            return memStream;
        }
        public object DeSerializeBinary(MemoryStream memStream)
        {
            memStream.Position = 0;
            BinaryFormatter serializer = new BinaryFormatter();
            object newobj = serializer.Deserialize(memStream);
            // The stream is closed, so it cannot be deserialized twice.
            memStream.Close();
            return newobj;
        }
    }
}
