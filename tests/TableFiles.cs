using System;
using System.IO;
using System.Xml.Serialization;

namespace DAL.Tests
{
    //writes a table object as a table file, the way the BLL readers expect it
    static class TableFiles
    {
        public static string write<T>(T info)
        {
            // A new GUID name on each call keeps tests from reading or overwriting each other's
            // files.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            using (FileStream stream = File.Create(path))
                new XmlSerializer(typeof(T)).Serialize(stream, info);
            return path;
        }

        /// <summary>
        /// This is for content that is not a valid table document, such as truncated XML.
        /// </summary>
        public static string writeText(string xml)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(path, xml);
            return path;
        }
    }
}
