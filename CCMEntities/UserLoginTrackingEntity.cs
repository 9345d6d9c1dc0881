/*
 * Holds one user login record that can notify listeners of changes: a track ID, a user ID, and
 * login and logout times. Its setters notify only on a real change, and changing UId also writes
 * the new ID to a shared cache under the key "LoggedInUserId".
 */
using System;
using System.Xml.Serialization;

using System.ComponentModel;
using GaldaRio;
namespace CCMEntities
{
    [Serializable]
    public class UserLoginTrackingEntity : CEntityBase, INotifyPropertyChanged
    {
        int userLoginTrackId = int.MinValue;
        int uId = int.MinValue;
        DateTime loginTime = DateTime.MinValue;
        /// <summary>
        /// Both times start at DateTime.MinValue, so LogOutTime - LoginTime is zero while neither
        /// is set, and hugely negative once only the login time is set.
        /// </summary>
        DateTime logOutTime = DateTime.MinValue;


        #region Property

        public int UserLoginTrackId
        {
            get
            {
                return userLoginTrackId;
            }
            set
            {
                if (userLoginTrackId != value)
                {
                    userLoginTrackId = value;
                    NotifyPropertyChanged("UserLoginTrackId");
                }
            }
        }


        public int UId
        {
            get
            {
                return uId;
            }
            set
            {
                if (uId != value)
                {
                    uId = value;
                    // The cache is written before the notification and only on a real change. Any
                    // instance therefore overwrites the entry with its own UId, including one
                    // filled by a deserializer that calls setters, while setting the same value
                    // again does not refresh it.
                    Cache.AddToCache("LoggedInUserId", uId);
                    NotifyPropertyChanged("UId");
                }
            }
        }

        public DateTime LoginTime
        {
            get
            {
                return loginTime;
            }
            set
            {
                if (loginTime != value)
                {
                    loginTime = value;
                    NotifyPropertyChanged("LoginTime");
                }
            }
        }

        public DateTime LogOutTime
        {
            get
            {
                return logOutTime;
            }
            set
            {
                if (logOutTime != value)
                {
                    logOutTime = value;
                    NotifyPropertyChanged("LogOutTime");
                }
            }
        }

        /// <summary>
        /// Changing the ID here touches neither the cache nor the listeners; only the UId setter
        /// writes the cache.
        /// </summary>
        public int PrimaryKey
        {
            get { return userLoginTrackId; }
            set { userLoginTrackId = value; }
        }
    }

        #endregion
}
