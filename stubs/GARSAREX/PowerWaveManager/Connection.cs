// Stand-in for the members of the GARSAREX library's connection that only PowerWaveManager
// calls: how the status bar names the link, the keep-alive pause, the read cache and a reset
// of the link (the machine's reset: it takes its applied network settings). The simulated machine answers at once, so there is nothing to keep alive or cache.
using Ethernet = GARSAREX.ArcLink.Attributes.Ethernet;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        /// <summary>While true, the caller's keep-alive polling leaves the link alone.</summary>
        public bool PauseKeepAlive { get; set; }

        /// <summary>The machine's IP address for a network link; empty for a serial one.</summary>
        public string TrueIP
        {
            get { return this is GARSAREXSerial.GARSAREX_SerialConnection ? string.Empty : Address; }
        }

        /// <summary>The port the link runs over: the COM port of a serial link, else its protocol.</summary>
        public string ComPortName
        {
            get
            {
                if (this is GARSAREXSerial.GARSAREX_SerialConnection)
                    return Address;
                return this is GARSAREX_UdpConnection ? "UDP" : "TCP";
            }
        }

        /// <summary>Turns the library's read cache on or off; reads go to the machine either way.</summary>
        public void TurnOnGARSAREXCache(bool on)
        {
        }

        /// <summary>Reads a text attribute of a weld sequence state, not from the cache.</summary>
        public string ReadStringAttribute(int objectId, object alid, ArcLink.WeldSeqState state, ArcLink.Property property, System.Text.Encoding encoding)
        {
            return ReadStringAttribute(objectId, alid, state, property, encoding, false);
        }

        /// <summary>
        /// Drops the link and opens it again, as the machine resets: an Ethernet object with DHCP off
        /// takes its applied static address, subnet mask and gateway as its current ones.
        /// </summary>
        public void ResetConnection()
        {
            Disconnect(false);
            foreach (SimulatedObject obj in machine != null ? machine.Objects : new System.Collections.Generic.List<SimulatedObject>())
                lock (obj)
                {
                    object dhcp;
                    obj.Values.TryGetValue(SimulatedObject.Key(Ethernet.ENET_ENET_USE_DHCP), out dhcp);
                    if (As<bool>(dhcp))
                        continue;
                    foreach (var applied in new[] { new[] { Ethernet.ENET_ENET_STATIC_IP, Ethernet.ENET_ENET_IP }, new[] { Ethernet.ENET_ENET_STATIC_SUBNET_MASK, Ethernet.ENET_ENET_SUBNET_MASK }, new[] { Ethernet.ENET_ENET_STATIC_GATEWAY, Ethernet.ENET_ENET_GATEWAY } })
                    {
                        object value;
                        if (obj.Values.TryGetValue(SimulatedObject.Key(applied[0]), out value))
                            obj.Values[SimulatedObject.Key(applied[1])] = value;
                    }
                }
            Connect();
        }
    }
}
