/*
 * Reads the WMI class Win32_NetworkProtocol and presents each of its 22 properties as a display
 * string. getAllProperties queries the class on the computer's resolved addresses through the
 * inherited getInfo. MontaMapObjects stores each object an ObjectReady event delivers under a
 * numbered key. Each accessor reads one property with a typed getAs* helper and formats it with
 * wmi2String: booleans for the capability flags, uint32 for sizes, and string or datetime for the
 * rest. ToList gathers every accessor into mapObjects. No property uses a lookup table, and
 * getComment serves help text from mapComments, which the constructor fills.
 */
using System.Collections;
using System.Management;

namespace WmiWin32Class
{
    public class NetworkProtocol : WMIBase
    {

        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_NetworkProtocol", getHostAddresses(sComputer));
        }

        public override string getComment(string key)
        {
            // Lookup is by exact property name. A name missing from mapComments gives null from
            // the Hashtable, so ToString throws NullReferenceException; each of the 22 names
            // ToList writes has an entry.
            return this.mapComments[key].ToString();
        }

        private Hashtable getMap(string typeWmi)
        {
            // No property of this class is decoded through a value table, so every name yields
            // null.
            return null;
        }

        /// <summary>
        /// Fills 22 entries, one for each key that ToList writes. Setting through the indexer
        /// replaces an existing value, so a repeated call changes nothing.
        /// </summary>
        public void initializeMaps()
        {
            this.mapComments["Caption"] = "Short description of the object.";
            this.mapComments["ConnectionlessService"] = "Protocol supports connectionless service. A connectionless (datagram) service describes a communications protocol or transport in which data packets are routed independently of each other and may follow different routes and arrive in a different order from that in which they were sent. Conversely, a connection-oriented service provides a virtual circuit through which data packets are received in the same order they were transmitted. If the connection between computers fails, the application is notified.";
            this.mapComments["Description"] = "Description of the object.";
            this.mapComments["GuaranteesDelivery"] = "Protocol supports delivery of data packets. If this flag is FALSE , it is uncertain that all of the data sent will reach the intended destination.";
            this.mapComments["GuaranteesSequencing"] = "Protocol ensures that data will arrive in the order in which it was sent. Be aware that this characteristic does not ensure delivery of the data, only its order.";
            this.mapComments["InstallDate"] = "Object was installed. This property does not require a value to indicate that the object is installed.";
            this.mapComments["MaximumAddressSize"] = "Maximum length of a socket address supported by the protocol. Socket addresses may be items such as a URL (www.microsoft.com) or an IP address (130.215.24.1).";
            this.mapComments["MaximumMessageSize"] = "Maximum message size supported by the protocol. This is the maximum size of a message that can be sent from or received by the host. For protocols that do not support message framing, the actual maximum size of a message that can be sent to a given address may be less than this value.";
            this.mapComments["MessageOriented"] = "Protocol is message-oriented. A message-oriented protocol uses packets of data to transfer information. Conversely, stream-oriented protocols transfer data as a continuous stream of bytes.";
            this.mapComments["MinimumAddressSize"] = "Minimum length of a socket address supported by the protocol.";
            this.mapComments["Name"] = "Name for the protocol. Example: \"TCP/IP\"";
            this.mapComments["PseudoStreamOriented"] = "Protocol is a message-oriented protocol that can receive variable-length data packets or streamed data for all receive operations. This optional ability is useful when an application does not want the protocol to frame messages, and requires stream-oriented characteristics. If TRUE , the protocol is pseudo stream-oriented.";
            this.mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly, but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
            this.mapComments["SupportsBroadcasting"] = "Protocol supports a mechanism for broadcasting messages across the network.";
            this.mapComments["SupportsConnectData"] = "Protocol allows data to be connected across the network.";
            this.mapComments["SupportsDisconnectData"] = "Protocol allows data to be disconnected across the network.";
            this.mapComments["SupportsEncryption"] = "Protocol supports data encryption.";
            this.mapComments["SupportsExpeditedData"] = "Protocol supports expedited data (also known as urgent data) across the network. Expedited data can bypass flow control and receive priority over normal data packets.";
            this.mapComments["SupportsFragmentation"] = "Protocol supports transmitting the data in fragments. Physical network maximum transfer unit (MTU) is hidden from applications. Each media type has a maximum frame size that cannot be exceeded. The link layer discovers the MTU and reports it to the protocols used.";
            this.mapComments["SupportsGracefulClosing"] = "Protocol supports two-phase close operations, also known as \"graceful close operations\". If not, the protocol supports only abortive close operations.";
            this.mapComments["SupportsGuaranteedBandwidth"] = "Protocol has a mechanism to establish and maintain a  bandwidth.";
            this.mapComments["SupportsMulticasting"] = "Protocol supports multicasting.";
        }

        /// <summary>
        /// Filled by the constructor and read only by getComment.
        /// </summary>
        private Hashtable mapComments = new Hashtable();

        public NetworkProtocol()
        {
            // The help texts must be in place before getComment is called on a new instance.
            this.initializeMaps();
            // The stored name lacks the Win32_ prefix used in the query.
            this.win32ClassName = "NetworkProtocol";
        }

        public string Caption()
        {
            return this.wmi2String(this.getAsString("Caption"));
        }

        public string ConnectionlessService()
        {
            // Each capability property, this one and the Supports… group below, is read through
            // getAsBoolean. Passing the result through wmi2String means callers get text, not a
            // bool.
            return this.wmi2String(this.getAsBoolean("ConnectionlessService"));
        }

        public string Description()
        {
            return this.wmi2String(this.getAsString("Description"));
        }

        public string GuaranteesDelivery()
        {
            return this.wmi2String(this.getAsBoolean("GuaranteesDelivery"));
        }

        public string GuaranteesSequencing()
        {
            return this.wmi2String(this.getAsBoolean("GuaranteesSequencing"));
        }

        public string InstallDate()
        {
            // InstallDate is the only property here read as a WMI datetime.
            return this.wmi2String(this.getAsDatetime("InstallDate"));
        }

        public string MaximumAddressSize()
        {
            // The two address sizes and the message size are read as unsigned 32-bit numbers.
            // Nothing here checks the minimum against the maximum.
            return this.wmi2String(this.getAsUint32("MaximumAddressSize"));
        }

        public string MaximumMessageSize()
        {
            return this.wmi2String(this.getAsUint32("MaximumMessageSize"));
        }

        public string MessageOriented()
        {
            return this.wmi2String(this.getAsBoolean("MessageOriented"));
        }

        public string MinimumAddressSize()
        {
            return this.wmi2String(this.getAsUint32("MinimumAddressSize"));
        }

        public string Name()
        {
            return this.wmi2String(this.getAsString("Name"));
        }

        public string PseudoStreamOriented()
        {
            return this.wmi2String(this.getAsBoolean("PseudoStreamOriented"));
        }

        public string Status()
        {
            // Status arrives as text such as "OK" or "Degraded" and is passed on without a lookup
            // table.
            return this.wmi2String(this.getAsString("Status"));
        }

        public string SupportsBroadcasting()
        {
            // The Supports… accessors follow one pattern: a single getAsBoolean read by property
            // name, then wmi2String.
            return this.wmi2String(this.getAsBoolean("SupportsBroadcasting"));
        }

        public string SupportsConnectData()
        {
            return this.wmi2String(this.getAsBoolean("SupportsConnectData"));
        }

        public string SupportsDisconnectData()
        {
            return this.wmi2String(this.getAsBoolean("SupportsDisconnectData"));
        }

        public string SupportsEncryption()
        {
            return this.wmi2String(this.getAsBoolean("SupportsEncryption"));
        }

        public string SupportsExpeditedData()
        {
            return this.wmi2String(this.getAsBoolean("SupportsExpeditedData"));
        }

        public string SupportsFragmentation()
        {
            return this.wmi2String(this.getAsBoolean("SupportsFragmentation"));
        }

        public string SupportsGracefulClosing()
        {
            return this.wmi2String(this.getAsBoolean("SupportsGracefulClosing"));
        }

        /// <summary>
        /// The name passed to getAsBoolean must match the WMI property name exactly, as it does for
        /// each accessor here.
        /// </summary>
        public string SupportsGuaranteedBandwidth()
        {
            return this.wmi2String(this.getAsBoolean("SupportsGuaranteedBandwidth"));
        }

        public string SupportsMulticasting()
        {
            return this.wmi2String(this.getAsBoolean("SupportsMulticasting"));
        }

        public override Hashtable ToList()
        {
            // Clearing first keeps entries from an earlier call out of the result. The returned
            // object is mapObjects itself, so the next call replaces its contents for any caller
            // that kept it.
            this.mapObjects.Clear();
            this.addToHashtable("Caption", this.Caption());
            this.addToHashtable("ConnectionlessService", this.ConnectionlessService());
            this.addToHashtable("Description", this.Description());
            this.addToHashtable("GuaranteesDelivery", this.GuaranteesDelivery());
            this.addToHashtable("GuaranteesSequencing", this.GuaranteesSequencing());
            this.addToHashtable("InstallDate", this.InstallDate());
            this.addToHashtable("MaximumAddressSize", this.MaximumAddressSize());
            this.addToHashtable("MaximumMessageSize", this.MaximumMessageSize());
            this.addToHashtable("MessageOriented", this.MessageOriented());
            this.addToHashtable("MinimumAddressSize", this.MinimumAddressSize());
            this.addToHashtable("Name", this.Name());
            this.addToHashtable("PseudoStreamOriented", this.PseudoStreamOriented());
            this.addToHashtable("Status", this.Status());
            this.addToHashtable("SupportsBroadcasting", this.SupportsBroadcasting());
            this.addToHashtable("SupportsConnectData", this.SupportsConnectData());
            this.addToHashtable("SupportsDisconnectData", this.SupportsDisconnectData());
            this.addToHashtable("SupportsEncryption", this.SupportsEncryption());
            this.addToHashtable("SupportsExpeditedData", this.SupportsExpeditedData());
            this.addToHashtable("SupportsFragmentation", this.SupportsFragmentation());
            this.addToHashtable("SupportsGracefulClosing", this.SupportsGracefulClosing());
            this.addToHashtable("SupportsGuaranteedBandwidth", this.SupportsGuaranteedBandwidth());
            this.addToHashtable("SupportsMulticasting", this.SupportsMulticasting());
            // The table ends up with 22 entries, one per property, each holding the text its
            // accessor produced at the time of this call.
            return this.mapObjects;
        }

        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // Each delivered object takes the current count as its key suffix, so with count at 0
            // it is stored as "L0" and count becomes 1. Nothing here resets count between queries.
            string key = $"L{this.count++}";
            this.addMoToMapLine(key, obj.NewObject);
        }
    }
}
