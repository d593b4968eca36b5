// Stand-in for a production monitoring board taking the MQTT client's TLS certificate files from the
// MQTT screen, as its certificate file box sends them through the ProdMon actions: MQTT_CA_SetFilePart
// opens a file (its size, big-endian, then its type: 0 CA certificate, 1 client certificate, 2 client
// private key), MQTT_Client_SetFilePart takes one part (part number and length big-endian, then up to
// 250 bytes) and answers its part number, MQTT_PK_SetFilePart closes the file, which the board then
// holds (bit "1 << type" of MQTT_NumCertFiles), and MQTT_DeleteFiles (the type) deletes it.
using System;
using GARSAREX.ArcLink;
using MQTTAttribute = GARSAREX.ArcLink.Attributes.ProductionMonitoring;
using ProdMon = GARSAREX.ArcLink.Actions.ProdMon;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        partial void OnNetworkAction(SimulatedObject obj, Enum action, byte[] data, ref byte[] reply)
        {
            if (!(action is ProdMon))
                return;
            string held = SimulatedObject.Key(MQTTAttribute.MQTT_NumCertFiles);
            object value;
            byte files = obj.Values.TryGetValue(held, out value) ? Convert.ToByte(value) : (byte)0;
            switch ((ProdMon)action)
            {
                case ProdMon.MQTT_CA_SetFilePart:
                    if (data.Length < 5)
                        return;
                    obj.Values["CertFile.Open"] = data[4];
                    obj.Values["CertFile.Data"] = new byte[(data[0] << 24) | (data[1] << 16) | (data[2] << 8) | data[3]];
                    break;
                case ProdMon.MQTT_Client_SetFilePart:
                    object file;
                    if (data.Length < 4 || !obj.Values.TryGetValue("CertFile.Data", out file))
                        throw new ArcLinkError(ErrorCode.InvalidOperationRejected, "No certificate file is open.");
                    int part = (data[0] << 8) | data[1], length = Math.Min((data[2] << 8) | data[3], data.Length - 4);
                    byte[] bytes = (byte[])file;
                    Array.Copy(data, 4, bytes, Math.Min(part * 250, bytes.Length), Math.Max(0, Math.Min(length, bytes.Length - part * 250)));
                    reply = new[] { data[0], data[1] };
                    break;
                case ProdMon.MQTT_PK_SetFilePart:
                    object type;
                    if (!obj.Values.TryGetValue("CertFile.Open", out type))
                        return;
                    obj.Values["CertFile." + type] = obj.Values["CertFile.Data"];
                    obj.Values.Remove("CertFile.Open");
                    obj.Values.Remove("CertFile.Data");
                    obj.Values[held] = (byte)(files | (1 << Convert.ToInt32(type)));
                    break;
                case ProdMon.MQTT_DeleteFiles:
                    if (data.Length < 1)
                        return;
                    obj.Values.Remove("CertFile." + data[0]);
                    obj.Values[held] = (byte)(files & ~(1 << data[0]));
                    break;
            }
        }
    }
}
