using System;
using System.IO;
using System.Xml.Serialization;

namespace BLL
{
    //reads a table file: the XML that XmlSerializer writes for the table's Model class
    public static class TableFile
    {
        public static T Read<T>(out string sException, string filePath) where T : class
        {
            try
            {
                using (FileStream stream = File.OpenRead(filePath))
                {
                    T info = (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                    sException = "";
                    return info;
                }
            }
            catch (Exception ex)
            {
                sException = ex.Message;
                return null;
            }
        }
    }
}
