/*
 * Represents an item type record with an id, a type name, a description, a submit date and an
 * active flag. It follows the same entity pattern as the other business classes: each setter calls
 * the inherited NotifyPropertyChanged only when the value actually changes. Without XmlElement
 * attributes, XML serialization uses the public property names as element names.
 */
using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

using GaldaRio;

namespace CCMBusiness
{
    [Serializable]
    public class MItemType : CEntityBase, INotifyPropertyChanged
    {

        /// <summary>
        /// The id starts at int.MinValue and submitDt at DateTime.MinValue until assigned; active
        /// defaults to false here.
        /// </summary>
        private int itemTypeId = int.MinValue;
        private string itemType;
        private string itemTypeDescription;
        private DateTime submitDt = DateTime.MinValue;
        private bool active;

        public string ItemType
        {
            get { return this.itemType; }
            set
            {
                if (this.itemType != value)
                {
                    this.itemType = value;
                    NotifyPropertyChanged("ItemType");
                }
            }
        }


        public string ItemTypeDescription
        {
            get { return this.itemTypeDescription; }
            set
            {
                if (this.itemTypeDescription != value)
                {
                    this.itemTypeDescription = value;
                    NotifyPropertyChanged("ItemTypeDescription");
                }
            }
        }


        public int ItemTypeId
        {
            get { return this.itemTypeId; }
            set
            {
                if (this.itemTypeId != value)
                {
                    this.itemTypeId = value;
                    NotifyPropertyChanged("ItemTypeId");
                }
            }
        }


        public DateTime SubmitDt
        {
            get { return this.submitDt; }
            set
            {
                if (this.submitDt != value)
                {
                    this.submitDt = value;
                    NotifyPropertyChanged("SubmitDt");
                }
            }
        }


        public bool Active
        {
            get { return this.active; }
            set
            {
                if (this.active != value)
                {
                    this.active = value;
                    NotifyPropertyChanged("Active");
                }
            }
        }

        /// <summary>
        /// Reads and writes the itemTypeId field directly, so setting PrimaryKey skips the change
        /// check and raises no notification, unlike setting ItemTypeId.
        /// </summary>
        public int PrimaryKey
        {
            get { return itemTypeId; }
            set { itemTypeId = value; }
        }
    }
}
