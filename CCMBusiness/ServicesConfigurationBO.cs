/*
 * Forwards a live-server value to the CCMService ServicesConfiguration check, together with the
 * ApplicationSettingBO.isIndia flag read at call time.
 */
using GaldaRio;

using CCMEntities;
using CCMDAL;
using GaldaRio.DataType;

namespace CCMBusiness
{
    public static class ServicesConfigurationBO
    {
        #region PublicMethods
        /// <summary>
        /// Server Configuration
        /// </summary>
        public static void CheckServciesConfiguration(int xiLiveServerValue)
        {
            CCMService.Service.ServicesConfiguration.CheckServciesConfiguration(xiLiveServerValue, ApplicationSettingBO.isIndia);
        }
        #endregion
    }
}
