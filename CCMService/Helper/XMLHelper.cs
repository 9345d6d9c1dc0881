using System;
using System.Data;
using System.IO;
using System.Xml.Serialization;

namespace CCMService.Helper
{
    /// <summary>
    /// XML text of the objects and data sets the live services exchange.
    /// </summary>
    public static class XMLHelper
    {
        public static string SerializeObject(object xiObject)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(xiObject.GetType()).Serialize(writer, xiObject);
            return writer.ToString();
        }

        public static object DeserializeObject(string xiXml, Type xiType)
        {
            return new XmlSerializer(xiType).Deserialize(new StringReader(xiXml));
        }

        public static string ConvertDataSetToXML(DataSet xiDataSet)
        {
            return xiDataSet.GetXml();
        }

        /// <summary>
        /// The data set an answer's XMLData field holds (as written by DataSet.WriteXml with its schema, or GetXml).
        /// </summary>
        internal static DataSet ConvertXMLToDataSet(string xiXml)
        {
            DataSet dataSet = new DataSet();
            if (!string.IsNullOrEmpty(xiXml))
                dataSet.ReadXml(new StringReader(xiXml));
            return dataSet;
        }
    }
}
