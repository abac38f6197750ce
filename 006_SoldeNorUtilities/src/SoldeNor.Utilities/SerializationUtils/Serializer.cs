/*
 * Writes an object to an XML file and reads one back through XmlSerializer; writing takes the type
 * from the object itself, reading takes it from the caller.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SoldeNor.Utilities.SerializationUtils
{
    public class Serializer
    {
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // GetType gives the runtime type, so a derived object is written with its own members.
            XmlSerializer serializer = new XmlSerializer(oSerializationObject.GetType());
            using (StreamWriter writer = new StreamWriter(sFileName))
            {
                serializer.Serialize(writer, oSerializationObject);
            }
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            // The shorter overload never pre-checks the root element.
            return DeserializeXml(oSerializationClass, sFileName, catchExceptions, false);
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            // With catchExceptions false, a missing file or malformed XML is thrown to the caller;
            // with true, any exception becomes null.
            try
            {
                XmlSerializer serializer = new XmlSerializer(oSerializationClass);
                using (StreamReader stream = new StreamReader(sFileName))
                using (XmlReader reader = XmlReader.Create(stream))
                {
                    // CanDeserialize tests whether the root element fits the type, so a document
                    // of another type gives null without throwing.
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }
    }
}
