using System;

namespace SecurePack
{
    public class NavigatorPanelInfo
    {
        public bool UseCustomDateTimeRange;
        public DateTime DateFrom;
        public DateTime DateTo;
        public bool UseCustomTerritoryFiltering;
        public string TerritoryCode;
        /// <summary>
        /// Defaults to the logged-in user when the main form already exists, otherwise null.
        /// </summary>
        public string UserGuid = SMainForm._Instance != null ? SMainForm._Instance._LoggedUser.UserGuid : null;
    }
}
