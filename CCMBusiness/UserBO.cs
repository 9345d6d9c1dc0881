using System;
using System.Data;

using GaldaRio;
using CCMEntities;

namespace CCMBusiness
{
    /// <summary>
    /// Staff users of the server (tUser, with their type from tMUserType).
    /// </summary>
    public static class UserBO
    {
        /// <summary>
        /// tUser, then the user-type table it is joined with.
        /// </summary>
        public static readonly string[] TableName = { "tUser", UserTypeBO.TableName };

        private static readonly string[] Columns = { "Name", "UserTypeId", "Pwd", "Active", "SubmitDt" };
        private const string QUERY_USERDATALIST = "SELECT tUser.UId, tUser.Name, tUser.Pwd, tUser.UserTypeId, tMUserType.UserType, tUser.Active, tUser.SubmitDt FROM tUser LEFT JOIN tMUserType ON tUser.UserTypeId = tMUserType.UserTypeId";
        private const string QUERY_VERIFYUSER = QUERY_USERDATALIST + " WHERE LOWER(tUser.Name) = ? AND tUser.Active = ?";

        public static CProcessingStatus selectEntities(string xiCondition, out DataTable xodtResult, params string[] xiColumnNames)
        {
            return BOStatus.Select(TableName[0], xiCondition, out xodtResult, xiColumnNames);
        }

        /// <summary>
        /// Users with their type, filtered by a condition on tUser/tMUserType.
        /// </summary>
        public static DataTable GetUserDataList(string xiCondition)
        {
            DataTable result = null;
            try
            {
                result = BOCommand.Select(QUERY_USERDATALIST + (string.IsNullOrEmpty(xiCondition) ? string.Empty : " WHERE " + xiCondition));
            }
            catch (Exception ex)
            {
                BOStatus.Failed(ex, TableName[0]);
            }
            return result;
        }

        /// <summary>
        /// The active staff, UId and Name, for the staff drop-downs.
        /// </summary>
        public static CProcessingStatus GetStaffList(out DataTable xodtResult)
        {
            return selectEntities("Active = True ORDER BY Name", out xodtResult, "UId", "Name");
        }

        /// <summary>
        /// The active user of that name (compared without case); the caller compares the password.
        /// </summary>
        public static void VerifyUserData(string xiUserName, string xiPassword, out DataTable xodtResult)
        {
            xodtResult = null;
            try
            {
                xodtResult = BOCommand.Select(QUERY_VERIFYUSER, (xiUserName ?? string.Empty).ToLower(), true);
            }
            catch (Exception ex)
            {
                BOStatus.Failed(ex, TableName[0]);
            }
        }

        public static CProcessingStatus update(UserEntity xiUser, string xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                BOCommand.Update(TableName[0], xiCondition, xiColumnsToUpdate, Columns,
                    new object[] { xiUser.Name, xiUser.UserTypeId, xiUser.Pwd, xiUser.Active, xiUser.SubmitDt });
            }
            catch (Exception ex)
            {
                status = BOStatus.Failed(ex, TableName[0]);
            }
            return status;
        }

        /// <summary>
        /// Writes every field of the user with that UId.
        /// </summary>
        public static void update(UserEntity xiUser)
        {
            update(xiUser, string.Format("UId = {0}", xiUser.UId), "Name", "UserTypeId", "Pwd", "Active");
        }

        /// <summary>
        /// Adds the user (AddEditUser) and sets its UId on the entity.
        /// </summary>
        public static void insert(UserEntity xiUser)
        {
            xiUser.UId = BOCommand.Insert(TableName[0], Columns, new object[] { xiUser.Name, xiUser.UserTypeId, xiUser.Pwd, xiUser.Active, xiUser.SubmitDt });
        }
    }

    /// <summary>
    /// Logins and logouts of the staff (tUserLoginTracking).
    /// </summary>
    public static class UserLoginTrackingBO
    {
        public const string TableName = "tUserLoginTracking";
        public const string Column_UserLoginTrackId = "UserLoginTrackId";
        private static readonly string[] Columns = { "UId", "LoginTime", "LogOutTime" };

        /// <summary>
        /// Adds the row and sets its UserLoginTrackId on the entity.
        /// </summary>
        public static void insert(UserLoginTrackingEntity xiEntity)
        {
            try
            {
                xiEntity.UserLoginTrackId = BOCommand.Insert(TableName, Columns, new object[] { xiEntity.UId, xiEntity.LoginTime, xiEntity.LogOutTime });
            }
            catch (Exception ex)
            {
                BOStatus.Failed(ex, TableName);
            }
        }

        public static CProcessingStatus update(UserLoginTrackingEntity xiEntity, string xiCondition, params string[] xiColumnsToUpdate)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Success);
            try
            {
                BOCommand.Update(TableName, xiCondition, xiColumnsToUpdate, Columns, new object[] { xiEntity.UId, xiEntity.LoginTime, xiEntity.LogOutTime });
            }
            catch (Exception ex)
            {
                status = BOStatus.Failed(ex, TableName);
            }
            return status;
        }

        public static int getCount(string xiCondition)
        {
            try
            {
                return BOCommand.Count(TableName, xiCondition);
            }
            catch (Exception ex)
            {
                BOStatus.Failed(ex, TableName);
                return int.MinValue;
            }
        }

        /// <summary>
        /// Sets the logout time of the login whose id MainPage keeps in the cache (server shutdown).
        /// </summary>
        public static void UpdateUserLoginTrackingLogoutTime()
        {
            object trackingId = Cache.GetFromCache("UserLoginTrackingId");
            if (trackingId != null)
            {
                update(new UserLoginTrackingEntity { LogOutTime = DateTime.Now }, string.Format("{0} = {1}", Column_UserLoginTrackId, trackingId), "LogOutTime");
            }
        }
    }
}
