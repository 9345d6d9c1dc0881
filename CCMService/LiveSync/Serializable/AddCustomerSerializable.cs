/*
 * Fixes the XML shape of an add-customer record for XmlSerializer, mapping each public field to a
 * short element name under an AddCustomer root.
 */
using System;
using System.Xml.Serialization;

namespace CCMService.LiveSync.Serializable
{
    [XmlRoot("AddCustomer")]
    public class AddCustomerSerializable
    {
        [XmlElement("CN")]
        public string CustomerName;
        [XmlElement("ADDR")]
        public string Address;
        [XmlElement("PH")]
        public string Phone;
        [XmlElement("Email")]
        public string EmailID;
        [XmlElement("OIF")]
        public string OtherInformation;
        [XmlElement("LID")]
        public string LoginId;
        [XmlElement("PWD")]
        public string Password;
        [XmlElement("IDCType")]
        public string IDCType;
        [XmlElement("IDCNo")]
        public string IDCardNo;
        /// <summary>
        /// The photo and ID-card photo each come as a pair of elements: a name element and a URL
        /// element.
        /// </summary>
        [XmlElement("PURLName")]
        public string PhotoURLName;
        [XmlElement("PURL")]
        public string PhotoURL;
        [XmlElement("IDCURLName")]
        public string IDCardPhotoURLName;
        [XmlElement("IDCURL")]
        public string IDCardPhotoURL;
        [XmlElement("GEN")]
        public string Gender;
    }
}
