using System;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace CCMService.Helper
{
    /// <summary>
    /// Reads the fields of a live service's answer, a JSON object such as {"Status":"Success","XMLData":"..."}.
    /// </summary>
    public static class ConcatClass
    {
        /// <summary>
        /// The text of one field of the answer; empty when there is no answer or no such field. An answer that
        /// is not JSON throws.
        /// </summary>
        public static string StringValue(string xiResponse, string xiFieldName)
        {
            if (string.IsNullOrEmpty(xiResponse))
                return string.Empty;
            XElement answer = Parse(xiResponse);
            XElement field = answer.Element(xiFieldName);
            return field == null ? string.Empty : field.Value;
        }

        /// <summary>
        /// Sets each public string or int property of xoTarget from the answer's field of the same name.
        /// </summary>
        internal static void FillObject(string xiResponse, object xoTarget)
        {
            XElement answer = Parse(xiResponse);
            foreach (PropertyInfo property in xoTarget.GetType().GetProperties())
            {
                XElement field = answer.Element(property.Name);
                if (field == null || !property.CanWrite)
                    continue;
                if (property.PropertyType == typeof(string))
                    property.SetValue(xoTarget, field.Value, null);
                else if (property.PropertyType == typeof(int))
                    property.SetValue(xoTarget, Convert.ToInt32(field.Value), null);
            }
        }

        private static XElement Parse(string xiResponse)
        {
            using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(xiResponse), XmlDictionaryReaderQuotas.Max))
            {
                return XElement.Load(reader);
            }
        }
    }
}
