/*
 * Saves a T to an XML file and loads it back, using one XmlSerializer that is built for T when the
 * instance is created. The path overloads open the file and pass the stream to the stream
 * overloads.
 */
using System.Xml.Serialization;
using System.IO;

namespace ServiceTool.WebActivation.Utils
{
    /// <summary>
    /// xmlファイルへ<T>型クラスの保存読み込みを行う
    /// </summary>
    internal class XmlFileSerializer<T>
    {
        /// <summary>
        /// シリアライザー
        /// </summary>
        public System.Xml.Serialization.XmlSerializer Serializer { get; } = new XmlSerializer(typeof(T));

        /// <summary>
        /// パス先fileからデシリアライズし<T>を返します
        /// </summary>
        public T? Deserialize(string path)
        {
            // A missing file gives default(T) rather than an exception. ReadWrite sharing lets the
            // file be read while another handle has it open for writing.
            if (File.Exists(path)) {
                using var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                return (T)Deserialize(fs);
            }
            return default;
        }

        public object Deserialize(Stream serializationStream) => (T)Serializer.Deserialize(serializationStream);

        public void Serialize(string path, T graph)
        {
            // FileMode.Create truncates an existing file, so its content is fully replaced.
            using var fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read);
            Serialize(fs, graph);
        }

        public void Serialize(Stream serializationStream, object graph) => Serializer.Serialize(serializationStream, graph);
    }
}
