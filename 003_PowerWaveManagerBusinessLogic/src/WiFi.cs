/*
 * Converts WiFi settings between the machine's numeric codes and display strings, and reads WiFi
 * status and WiFi Direct settings through GARSAREXHelpers. GetMethodType and GetMethodTypeIndex
 * map connection-type names to codes 0 to 9 and back, and the EAP pair uses the position in
 * Methods as the code. GetStatusAttribute fills a caller's WiFiModule in place. GetDirectSettings
 * parses a raw byte block at fixed offsets into a new WiFiDirectSettings, passing its type and
 * method codes through those converters.
 */
using System;

namespace PowerWaveManager.BusinessLogic
{
    public static class WiFi
    {
        /// <summary>
        /// The index in this array is the EAP method code, so order matters: code 2 is "TTLS
        /// MSCHAPv2", and the 13 entries give codes 0 to 12.
        /// </summary>
        public static readonly string[] Methods = new string[]
        {
            "TLS", "TTLS TLS", "TTLS MSCHAPv2", "TTLS PSK", "PEAP0 TLS",
            "PEAP0 MSCHAPv2", "PEAP0 PSK", "PEAP1 TLS", "PEAP1 MSCHAPv2",
            "PEAP1 PSK", "FAST AUTH_PROVISIONING", "FAST UNAUTH_PROVISIONING",
            "FAST NO_PROVISIONING"
        };

        public static int GetMethodType(string sType)
        {
            int nType = -1;
            // ToUpper makes the match case-insensitive, so "Wpa Ent" gives 3 and the mixed-case
            // names from GetMethodTypeIndex map back to their codes.
            switch (sType.ToUpper())
            {
                case "OPEN":
                    nType = 0;
                    break;
                case "WEP":
                    nType = 1;
                    break;
                case "WPA":
                    nType = 2;
                    break;
                case "WPA ENT":
                    nType = 3;
                    break;
                case "WPS PBC":
                    nType = 4;
                    break;
                case "WPS PIN":
                    nType = 5;
                    break;
                case "P2P PBC":
                    nType = 6;
                    break;
                case "P2P PIN KEYPAD":
                    nType = 7;
                    break;
                case "P2P PIN DSPLY":
                    nType = 8;
                    break;
                case "P2P PIN AUTO":
                    nType = 9;
                    break;
                default:
                    nType = -1;
                    break;
            }
            return nType;
        }

        /// <summary>
        /// Reverse of GetMethodType for bytes 0 to 9, and any other byte gives an empty string. For
        /// example, 7 gives "P2P PIN Keypad", which still round-trips to 7.
        /// </summary>
        public static string GetMethodTypeIndex(byte tbyte)
        {
            string sType;
            switch (tbyte)
            {
                case 0:
                    sType = "Open";
                    break;
                case 1:
                    sType = "WEP";
                    break;
                case 2:
                    sType = "WPA";
                    break;
                case 3:
                    sType = "WPA ENT";
                    break;
                case 4:
                    sType = "WPS PBC";
                    break;
                case 5:
                    sType = "WPS PIN";
                    break;
                case 6:
                    sType = "P2P PBC";
                    break;
                case 7:
                    sType = "P2P PIN Keypad";
                    break;
                case 8:
                    sType = "P2P PIN Dsply";
                    break;
                case 9:
                    sType = "P2P PIN Auto";
                    break;
                default:
                    sType = string.Empty;
                    break;
            }
            return sType;
        }

        public static int GetEAPMethodIndex(string sType)
        {
            // Exact, case-sensitive match, and a string not in Methods gives -1.
            return Array.IndexOf(Methods, sType);
        }

        public static string GetEAPMethodString(uint nType)
        {
            // Because nType is unsigned, only the upper bound can fail: 12 gives "FAST
            // NO_PROVISIONING", and 13 or more gives an empty string.
            if (nType < 0 || nType >= Methods.Length)
            {
                return string.Empty;
            }
            return Methods[nType];
        }

        public static WiFiModule GetStatusAttribute(int wifiALAddr, WiFiModule wifi)
        {
            try
            {
                // Returns null here only when the address is not positive and no module is passed.
                // A null module with a positive address throws at the next line, and the catch
                // returns null.
                if (wifiALAddr <= 0 && wifi == null)
                {
                    return null;
                }

                // Fields are written into the caller's object as they are read, so a later read
                // that throws leaves the earlier fields updated even though null is returned.
                wifi.WiFiEnabled = !GARSAREXHelpers.ReadWiFi.GetWiFiDisabled(wifiALAddr);

                if (wifi.HasBlueTooth)
                {
                    wifi.BlueToothEnabled = !GARSAREXHelpers.ReadWiFi.GetBlueToothDisabled(wifiALAddr);
                }

                wifi.S1_Connection_Status = GARSAREXHelpers.ReadWiFi.GetConnectionStatus(wifiALAddr);
                wifi.S1_Connection_SSID = GARSAREXHelpers.ReadWiFi.GetSSID(wifiALAddr);
                wifi.S1_Connection_IP = GARSAREXHelpers.ReadWiFi.GetIPAddress(wifiALAddr);
                wifi.S1_Connection_GW = GARSAREXHelpers.ReadWiFi.GetGatewayAddress(wifiALAddr);
                wifi.S1_Connection_DNS = GARSAREXHelpers.ReadWiFi.GetDNS(wifiALAddr);
                // The cast reinterprets the value as signed, so a raw 196 becomes -60.
                wifi.S1_AverRSSI = (sbyte)GARSAREXHelpers.ReadWiFi.GetAverageRSSI(wifiALAddr);
                wifi.S1_NTCP_Cxcn = GARSAREXHelpers.ReadWiFi.GetNumOpenTCPConn(wifiALAddr);
                wifi.S1_NUDP_Cxcn = GARSAREXHelpers.ReadWiFi.GetNumOpenUDPConn(wifiALAddr);
                wifi.S1_NoDisconnects = GARSAREXHelpers.ReadWiFi.GetNumberDisconnects(wifiALAddr);
                wifi.S1_ValidPkts = GARSAREXHelpers.ReadWiFi.GetValidPackets(wifiALAddr);
                wifi.S1_FCSerrs = GARSAREXHelpers.ReadWiFi.GetFCSErrors(wifiALAddr);
                wifi.S1_MMPkts = GARSAREXHelpers.ReadWiFi.GetMismatchedPackets(wifiALAddr);
                wifi.S1_ErrStatus = GARSAREXHelpers.ReadWiFi.GetErrorStatus(wifiALAddr);
                wifi.S1_DisconnectCode = GARSAREXHelpers.ReadWiFi.GetDisconnectReason(wifiALAddr);
                wifi.S1_StatusWord = GARSAREXHelpers.ReadWiFi.GetStatusWrd(wifiALAddr);

                return wifi;
            }
            catch
            {
            }

            return null;
        }

        public static WiFiDirectSettings GetDirectSettings(int objectId)
        {
            WiFiDirectSettings wifiDirect = new WiFiDirectSettings();
            ushort nStatus = GARSAREXHelpers.ReadWiFi.GetStatusWrd(objectId);

            // Bit 0 of the status word must be set before the settings are fetched; otherwise null
            // is returned.
            if ((nStatus & 0x0001) == 0)
            {
                return null;
            }

            byte[] btArray = PowerWaveManager.BusinessLogic.GARSAREXHelpers.Action.WiFiGetDirectSettings(objectId, null);
            if (btArray.Length == 0)
            {
                return null;
            }

            // Bytes 166 and 167 form a big-endian SSID length, so 0x00 then 0x05 gives 5. The SSID
            // text starts at offset 0.
            nStatus = (ushort)(btArray[167] + (btArray[166] << 8));
            string s;
            int i, j;
            if (nStatus > 0)
            {
                s = String.Empty;
                // Each byte becomes one char, and reading stops at the stored length or the first
                // zero byte, whichever comes first. The same pattern reads the strings below.
                for (i = 0, j = 0; i < nStatus; j++, i++)
                {
                    if (btArray[j] == 0)
                    {
                        break;
                    }
                    s += ((char)btArray[j]).ToString();
                }
                wifiDirect.SSID = s;
            }

            // Byte 168 is the connection key length, and the key text starts at offset 32.
            var bDB = btArray[168];
            if (bDB > 0)
            {
                s = String.Empty;
                for (i = 0, j = 32; i < bDB; j++, i++)
                {
                    if (btArray[j] == 0)
                    {
                        break;
                    }
                    s += ((char)btArray[j]).ToString();
                }
                wifiDirect.ConnectionKey = s;
            }

            byte bByte = btArray[171];
            s = GetMethodTypeIndex(bByte);
            wifiDirect.ConnectionType = s;

            // A non-zero byte 176 turns on enterprise parameters. Their lengths sit at 170
            // (anonymous user, text at 128) and 169 (network user, text at 96).
            var il = btArray[176];
            if (il != 0)
            {
                wifiDirect.UseEnterpriseParameters = true;

                bDB = btArray[170];
                if (bDB > 0)
                {
                    s = String.Empty;
                    for (i = 0, j = 128; i < bDB; j++, i++)
                    {
                        if (btArray[j] == 0)
                        {
                            break;
                        }
                        s += ((char)btArray[j]).ToString();
                    }
                    wifiDirect.AnonymousUser = s;
                }

                bDB = btArray[169];
                if (bDB > 0)
                {
                    s = String.Empty;
                    for (i = 0, j = 96; i < bDB; j++, i++)
                    {
                        if (btArray[j] == 0)
                        {
                            break;
                        }
                        s += ((char)btArray[j]).ToString();
                    }
                    wifiDirect.NetworkUser = s;
                }

                // Bytes 172 to 175 form a big-endian method code: 00 00 00 02 gives 2, which
                // becomes "TTLS MSCHAPv2".
                uint method = (uint)(btArray[175] + (btArray[174] << 8) + (btArray[173] << 16) + (btArray[172] << 24));
                wifiDirect.ConnectionMethod = GetEAPMethodString(method);
            }

            // When both the network user and the method string equal the empty string, the
            // enterprise flag is cleared even if byte 176 was set, for example with a zero-length
            // user and method code 20.
            if (wifiDirect.NetworkUser == String.Empty && wifiDirect.ConnectionMethod == String.Empty)
            {
                wifiDirect.UseEnterpriseParameters = false;
            }

            return wifiDirect;
        }
    }
}
