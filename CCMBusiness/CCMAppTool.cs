/*
 * Holds a single CCMAppToolBO.AppCommand value behind a read-write property, with no logic of its
 * own.
 */
#region NameSpaces

using CCMDAL;
using CCMEntities;
using GaldaRio.Data;
using GaldaRio;

#endregion

namespace CCMBusiness
{
    public class CCMAppTool
    {
        private CCMAppToolBO.AppCommand appCommand;
        public CCMAppToolBO.AppCommand AppCommand { get { return this.appCommand; } set { this.appCommand = value; } }
    }
}
