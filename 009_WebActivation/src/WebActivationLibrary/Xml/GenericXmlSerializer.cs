/*
 * Reads and writes XML files with XmlSerializer. Reads return default on any failure instead of
 * throwing. Writes go to a ".tmp" file and then replace the target, under one lock shared by every
 * T.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace ServiceToolUart.Common.Utils
{
    /// <summary>
    /// Xmlシリアライザー
    /// 汎用
    /// </summary>
    /// <typeparam name="T">XmlSeialalize型</typeparam>
    public class GenericXmlSerializer<T>
    {
        /// <summary>
        /// Nullを返すことある。
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>XmlObject</returns>
        public T ReadObject(string path)
        {
            var serializer = new XmlSerializer(typeof(T));
            object obj = null;
            // A missing file, a deserialization error or a result of another type all give
            // default, which is null for reference types.
            if (File.Exists(path))
            {
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    try
                    {
                        obj = serializer.Deserialize(stream);
                        return (obj is T) ? (T)obj : default;
                    }
                    catch (Exception)
                    {
                        return default;
                    }
                }
            }
            else
            {
                return default;
            }
        }

        public T ReadObject(Stream stream)
        {
            var serializer = new XmlSerializer(typeof(T));
            object obj = null;
            // The caller's stream is disposed here, even when deserialization fails.
            using (var stream2 = stream)
            {
                try
                {
                    obj = serializer.Deserialize(stream2);
                    return (obj is T) ? (T)obj : default;
                }
                catch (Exception)
                {
                    return default;
                }
            }
        }

        /// <summary>
        /// ThreadSafe です
        /// </summary>
        /// <param name="path">path</param>
        /// <param name="graph">グラフ</param>
        public void WriteObject(string path, T graph)
        {
            string temp;
            var serializer = new XmlSerializer(typeof(T));
            using (var mem = new MemoryStream())
            {
                // Serialization happens before the lock, so a serialization error throws before
                // any temporary file is written.
                serializer.Serialize(mem, graph);
                mem.Seek(0, SeekOrigin.Begin);
                var xDoc = XDocument.Load(mem);
                // The lock is on a non-generic static object, so writes of every type in this
                // process run one after another.
                lock (GenericXmlSerializer.SyncObject)
                {
                    // The document is saved completely to the side file first, so the target is
                    // never left half written.
                    temp = path + ".tmp";
                    xDoc.Save(temp);
                    if (File.Exists(path))
                    {
                        // File.Replace is retried up to 3 times, 500 ms apart. A null backup name
                        // means no backup copy is kept.
                        RetryUtility.Retry(() =>
                        {
                            File.Replace(temp, path, null);
                        }, 3, 500);
                    }
                    else
                    {
                        // When no target exists yet, the temporary file is simply renamed into
                        // place.
                        File.Move(temp, path);
                    }
                }
            }
        }
    }

    public static class GenericXmlSerializer
    {
        /// <summary>
        /// Every generic GenericXmlSerializer instance shares this single lock object.
        /// </summary>
        public static readonly object SyncObject = new object();
    }
}
