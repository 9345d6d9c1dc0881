/*
 * Holds one secret question record (an id, its text and an active flag) as a serializable entity
 * that reports property changes. Each setter stores the new value and calls NotifyPropertyChanged
 * with the property's name only when the value differs, so assigning the same value again raises
 * nothing.
 */
using System;
using GaldaRio;
using System.ComponentModel;


namespace CCMBusiness
{
    [Serializable]
    public class SecretQuestion : CEntityBase, INotifyPropertyChanged
    {
        #region Properties
        /// <summary>
        /// int.MinValue marks an id that has not been set, and SecretQuestionBO.clear resets the id
        /// to this same value.
        /// </summary>
        private int questionId = int.MinValue;
        public int QuestionId
        {
            set
            {
                if (questionId != value)
                {
                    questionId = value;
                    NotifyPropertyChanged("QuestionId");
                }
            }
            get
            {
                return questionId;
            }
        }
        private string questionText = null;
        public string QuestionText
        {
            set
            {
                if (questionText != value)
                {
                    questionText = value;
                    NotifyPropertyChanged("QuestionText");
                }
            }
            get
            {
                return questionText;
            }
        }

        private bool active = true;
        public bool Active
        {
            set
            {
                if (active != value)
                {
                    active = value;
                    NotifyPropertyChanged("Active");
                }
            }
            get
            {
                return active;
            }
        }
        /// <summary>
        /// An alias for QuestionId: setting it goes through the QuestionId setter, so the
        /// notification carries the name "QuestionId", not "PrimaryKey".
        /// </summary>
        public int PrimaryKey
        {
            get
            {
                return QuestionId;
            }
            set { QuestionId = value; }
        }
        #endregion

    }
}
