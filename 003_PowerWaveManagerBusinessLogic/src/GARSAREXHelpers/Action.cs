using GARSAREX.ArcLink;
using NLog;
using NLog.Fluent;
using Action = GARSAREX.ArcLink.Actions.General;
using Attribute = GARSAREX.ArcLink.Attributes.General;

namespace PowerWaveManager.BusinessLogic.GARSAREXHelpers
{
    /// <summary>
    /// Thin wrappers around ArcLink actions, each returning the raw response bytes from the
    /// connection.
    /// </summary>
    public static class Action
    {
        #region AnybusActions 

        /// <summary>
        /// Calls Anybus module action 512, wifi set connection data
        /// </summary>
        /// <param name="objectId">ObjectID of the wifi module on the robot</param>
        /// <param name="inData">inData is a WifiConnectionData structure</param>
        public static byte[] AnybusAction512(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, 512, inData);
        }

        /// <summary>
        /// Calls Anybus module action 513, wifi get direct settings
        /// </summary>
        /// <param name="objectId">ObjectID of the wifi module on the robot</param>
        /// <param name="inData">inData is a WifiConnectionData structure that uses Ranger object's AccessPoint data for its input</param>
        public static byte[] AnybusAction513(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, 513, inData);
        }

        /// <summary>
        /// Calls Anybus module action 516, wifi delete profile
        /// </summary>
        /// <param name="objectId">ObjectID of the wifi module on the robot</param>
        /// <param name="inData">inData is a WifiProfileDeletion structure</param>
        public static byte[] AnybusAction516(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, 516, inData);
        }

        /// <summary>
        /// Calls Anybus module action 517, wifi get network list
        /// </summary>
        /// <param name="objectId">ObjectID of the wifi module on the robot</param>
        /// <param name="inData">inData is a WifiNetworkListLastElement structure</param>
        public static byte[] AnybusAction517(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, 517, inData);
        }

        /// <summary>
        /// Calls Anybus module action 518, robotnet passives
        /// </summary>
        /// <param name="objectId">ObjectID of the anybus module on the robot</param>
        /// <param name="inData">inData is a WebAutoConfigBlock structure</param>
        public static byte[] AnybusAction518(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, 518, inData);
        }

        /// <summary>
        /// Calls Anybus module action 519, Get Wifi RSSI
        /// </summary>
        /// <param name="objectId">ObjectID of the anybus module on the robot</param>
        /// <param name="inData">inData is a WebAutoConfigBlock structure</param>
        public static byte[] AnybusAction519(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, 519, inData);
        }

        /// <summary>
        /// Calls Anybus module action 520, DeviceNet (safety light) status
        /// </summary>
        /// <param name="objectId">ObjectID of the anybus module on the robot</param>
        /// <param name="inData">inData is a WebAutoConfigBlock structure</param>
        public static byte[] AnybusAction520(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, 520, inData);
        }

        /// <summary>
        /// Calls Anybus module action 521, Local (headset) Error
        /// </summary>
        /// <param name="objectId">ObjectID of the anybus module on the robot</param>
        /// <param name="inData">inData is a WebAutoConfigBlock structure</param>
        public static byte[] AnybusAction521(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, 521, inData);
        }

        /// <summary>
        /// Calls Anybus module action 522, Robotnet module type acceptable
        /// </summary>
        /// <param name="objectId">ObjectID of the anybus module on the robot</param>
        /// <param name="inData">inData is a WebAutoConfigBlock structure</param>
        public static byte[] AnybusAction522(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, 522, inData);
        }

        /// <summary>
        /// Calls Anybus module action 527, Get F/V Calibration Data 
        /// </summary>
        /// <param name="objectId">ObjectID of the anybus module on the robot</param>
        public static byte[] AnybusAction527(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, 527, inData);
        }

        /// <summary>
        /// Calls Anybus module action 528, Set Gas Flow and N/A
        /// </summary>
        /// <param name="objectId">ObjectID of the anybus module on the robot</param>
        /// <param name="inData">inData is a VoltageToCalibrate structure</param>
        public static byte[] AnybusAction528(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, 528, inData);
        }

        #endregion

        #region UserInterface Actions 

        /// <summary>
        /// Calls UserInterface module action 531, get prefernce list
        /// </summary>
        /// <param name="objectId">ObjectID of the UserInterface</param>
        public static byte[] UserInterfaceGetPreferenceList(int objectId)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.UserInterface.GetPreferenceList); 
        }
        #endregion

        #region Weld Controller Actions

        /// <summary>
        /// Calls weld controller action 519, GetWorkpointRelativeLimits.
        /// </summary>
        /// <param name="inData">GetWorkpointRelLimitsRq structure</param>
        public static byte[] WeldControllerGetWorkpointRelativeLimits(byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(1, GARSAREX.ArcLink.Actions.WeldController.GetWorkpointRelativeLimits, inData);
        }

        /// <summary>
        /// Calls weld controller action 514, WeldControllerReadModeData.
        /// </summary>
        /// <param name="inData">WeldModeRq stucture</param>
        public static byte[] WeldControllerReadModeData(byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(1, GARSAREX.ArcLink.Actions.WeldController.ReadModeData, inData);
        }

        /// <summary>
        /// Calls weld controller action 515, WeldControllerReadTrimInfo
        /// </summary>
        /// <param name="inData">ReadTrimInfoRq structure</param>
        public static byte[] WeldControllerReadTrimInfo(byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(1, GARSAREX.ArcLink.Actions.WeldController.ReadTrimInfo, inData);
        }

        #endregion

        #region WiFi Actions

        /// <summary>
        /// Calls wifi action 512, WiFiSetConnectionData
        /// </summary>
        /// <param name="objectId">ObjectID of the wifi module on the robot</param>
        /// <param name="inData">inData is a WifiConnectionData structure</param>
        public static byte[] WiFiSetConnectionData(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.WiFi.SetConnectionData, inData);
        }

        /// <summary>
        /// Calls wifi action 513, WiFiGetDirectSettings
        /// </summary>
        /// <param name="objectId">ObjectID of the wifi module on the robot</param>
        /// <param name="inData">inData is inData structures</param>
        public static byte[] WiFiGetDirectSettings(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.WiFi.GetDirectSettings, inData);
        }

        /// <summary>
        /// Calls wifi action 515, WiFiDeleteProfile
        /// </summary>
        /// <param name="objectId">ObjectID of the wifi module on the robot</param>
        /// <param name="inData">inData is a WifiProfileDeletion structure</param>
        public static byte[] WiFiDeleteProfile(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.WiFi.DeleteProfile, inData);
        }

        /// <summary>
        /// Calls wifi action 519, WiFiGetNetworkList
        /// </summary>
        /// <param name="objectId">ObjectID of the wifi module on the robot</param>
        /// <param name="inData">inData is a WifiNetworkListLastElement structure</param>
        public static byte[] WiFiGetNetworkList(int objectId, byte[] inData)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.WiFi.GetNetworkList, inData);
        } 

        #endregion

        #region WireDrive Actions

        /// <summary>
        /// Calls wire drive action 531, get prefernce list
        /// </summary>
        /// <param name="objectId">ObjectID of the wire drive</param>
        public static byte[] WireDriveGetPreferenceList(int objectId)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.WireDrive.GetPreferenceList); 
        }

        /// <summary>
        ///  Set consumable serial number
        /// </summary>
        /// <param name="objectId">ObjectID of the wire drive</param>
        public static byte[] WireDriveSetConsSerialNum(int objectId, byte[] rq)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.WireDrive.SetConsSerialNum, rq); 
        }

        /// <summary>
        ///  Set wire drive friendly name
        /// </summary>
        /// <param name="objectId">ObjectID of the wire drive</param>
        public static byte[] WireDriveSetWireDriveName(int objectId, byte[] rq)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.WireDrive.SetWireDriveName, rq); 
        }

        #endregion

        #region Robot Actions

        /// <summary>
        /// Returns the connection mappings for the robot. The output is a XxxPairedMapInfo structure 
        /// DataConstruction = DNET | ILMW | PNET | 
        ///
        /// DataDirection = TO_CLIENT
        /// </summary>
        /// <param name="objectId">ObjectID of the robot</param>
        public static byte[] GeneralPairedMapInfo(int objectId)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.General.PairedMapInfo);
        }

        #endregion

        #region Ethernet Actions

        /// <summary>
        /// Calls ethernet action 515, SetEmailString.
        /// </summary>
        /// <param name="inData">EmailString structure</param>
        public static byte[] SetEmailString(int objectId, byte[] rq)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.Ethernet.SetEmailString, rq);
        }

        #endregion
        #region Favorites actions
        /// <summary>
        /// The action's reply is discarded; only errors raised by the call reach the caller.
        /// </summary>
        public static void SetFavoritesID(int objectId, byte[] favorites)
        {
            GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.WeldController.SetFavoritesID, favorites);
        }
        /// <summary>
        /// Sends no request data and returns the raw reply.
        /// </summary>
        public static byte[] GetFavoritesID(int objectId)
        {
            return GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.WeldController.GetFavoritesID);
        }
        #endregion

        #region Dual Feeder Actions
        /// <summary>
        /// The reply is discarded, and only a failure from the call is seen by the caller.
        /// </summary>
        public static void SetDualFeederConsSerialnumber(int objectId, byte[] rq)
        {
            GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.WireDrive.SetDualFeederConsSerialnumber, rq);
        }
        /// <summary>
        /// As above, the reply is discarded and nothing is returned.
        /// </summary>
        public static void SetDualFeederFeedheadName(int objectId, byte[] rq)
        {
            GARSAREXHelper.BLConnection.Action(objectId, GARSAREX.ArcLink.Actions.WireDrive.SetDualFeederFeedheadName, rq);
        }
        #endregion

    }
}
