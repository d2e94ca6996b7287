/*
 * Turns the properties of the WMI class Win32_NetworkAdapterConfiguration into display strings,
 * each paired with a descriptive text, using helpers inherited from WMIBase. The constructor fills
 * five lookup tables before anything else in the class runs. getAllProperties then passes the
 * prefixed class name and the host addresses found for a computer to getInfo. MontaMapObjects,
 * when attached as an ObjectReady handler, stores each delivered object under a numbered line key.
 * Each of the 60 accessors reads one property with a typed getter and formats it, with wmi2String
 * or, for four coded properties, with map2String and a table picked by getMap; ToList gathers all
 * 60 results into mapObjects, and getComment returns the text for the same key.
 */
using System;
using System.Linq;
using System.Management;
using System.Collections;

namespace WmiWin32Class
{
    /// <summary>
    /// Subclass of WMIBase for network adapter configuration: it supplies the WMI class name, the
    /// property list for ToList, the code tables and the comment texts. Every value is obtained and
    /// formatted by inherited members (the getAs* getters, wmi2String, map2String, addToHashtable),
    /// which this class only calls.
    /// </summary>
    public class NetworkAdapterConfiguration : WMIBase
    {
        /// <summary>
        /// Code table for IGMPLevel(), filled by initializeMaps and reached only through
        /// getMap("IGMPLevel").
        /// </summary>
        private System.Collections.Hashtable mapIGMPLevel = new System.Collections.Hashtable(); //Match key values with their string values
        /// <summary>
        /// Code table for IPXFrameType(), the only coded property read with an array getter
        /// (getAsArrayUint32).
        /// </summary>
        private System.Collections.Hashtable mapIPXFrameType = new System.Collections.Hashtable(); //Match key values with their string values
        /// <summary>
        /// Code table for IPXMediaType(). Its keys are sparse (1, 2, 3 and 8), so codes 0 and 4 to
        /// 7 have no entry and the indexer returns null for them.
        /// </summary>
        private System.Collections.Hashtable mapIPXMediaType = new System.Collections.Hashtable(); //Match key values with their string values
        /// <summary>
        /// Code table for TcpipNetbiosOptions(), holding keys 0 to 2.
        /// </summary>
        private System.Collections.Hashtable mapTcpipNetbiosOptions = new System.Collections.Hashtable(); //Match key values with their string values
        /// <summary>
        /// Holds one descriptive text per property, keyed by the exact property-name strings that
        /// ToList uses, so getComment works for every key ToList returns. Unlike the four code
        /// tables it is keyed by strings rather than numbers, and getMap never returns it.
        /// </summary>
        private System.Collections.Hashtable mapComments = new System.Collections.Hashtable(); //Match key values with their string values

        /// <summary>
        /// Calls initializeMaps first, so the code tables and comment texts exist before any
        /// accessor, ToList or getComment call. The base constructor has already run before this
        /// body starts.
        /// </summary>
        public NetworkAdapterConfiguration() : base()
        {
            this.initializeMaps();
            // The unprefixed name goes into win32ClassName, while getAllProperties passes the
            // prefixed WMI class name to getInfo. Both strings are written only in this file, so
            // renaming the class means editing both.
            this.win32ClassName = "NetworkAdapterConfiguration";
        }

        /// <summary>
        /// Passes the full WMI class name and whatever getHostAddresses returns for sComputer to
        /// the inherited getInfo. The accessors below name properties of this same class, so this
        /// class name and their property-name literals must stay in step.
        /// </summary>
        public override void getAllProperties(string sComputer)
        {
            this.getInfo("Win32_NetworkAdapterConfiguration", getHostAddresses(sComputer));
        }

        /// <summary>
        /// Looks up the descriptive text for a property name; the default Hashtable comparer makes
        /// the lookup case-sensitive. A name missing from mapComments makes the indexer return
        /// null, and calling ToString on that null throws NullReferenceException. A null key makes
        /// Hashtable throw ArgumentNullException. Every key ToList adds has an entry here, so keys
        /// taken from ToList's result find their text.
        /// </summary>
        public override string getComment(string key)
        {
            return this.mapComments[key].ToString();
        }

        /// <summary>
        /// Picks one of the four code tables by property name. The match is exact and
        /// case-sensitive, and any other string, including null, falls to default and yields null.
        /// Each caller passes the same literal it gives its getAs* call, so renaming a property
        /// means changing the case label too. The table returned is the field itself, not a copy.
        /// </summary>
        private System.Collections.Hashtable getMap(string typeWmi)
        {
            switch (typeWmi)
            {
                case "IGMPLevel":
                    return this.mapIGMPLevel;
                case "IPXFrameType":
                    return this.mapIPXFrameType;
                case "IPXMediaType":
                    return this.mapIPXMediaType;
                case "TcpipNetbiosOptions":
                    return this.mapTcpipNetbiosOptions;
                default:
                    break;
            }
            // Reached only for a name outside the four cases. The four callers in this class each
            // pass a literal that matches a case, so none of them receives this null.
            return null;
        }

        /// <summary>
        /// Fills all five tables with the indexer setter, which adds a missing key or overwrites an
        /// existing one. Calling this public method again (the constructor already calls it)
        /// therefore leaves the same contents, where Hashtable.Add would throw on a duplicate key.
        /// Changing a displayed text or adding a code only needs the matching line here edited.
        /// </summary>
        public void initializeMaps()
        {
            // The integer literals are stored as boxed Int32 keys. Hashtable compares keys with
            // Equals, and Int32.Equals(object) is true only for another Int32 of equal value, so
            // code 2 finds "IP and IGMP Multicast (default)" only when the key passed in is a
            // boxed Int32 2.
            this.mapIGMPLevel[0] = "No Multicast";
            this.mapIGMPLevel[1] = "IP Multicast";
            this.mapIGMPLevel[2] = "IP and IGMP Multicast (default)";
            // Frame-type codes 0 to 3 are contiguous and 255 is a separate entry, so codes 4 to
            // 254 find no text.
            this.mapIPXFrameType[0] = "Ethernet II";
            this.mapIPXFrameType[1] = "Ethernet 802.3";
            this.mapIPXFrameType[2] = "Ethernet 802.2";
            this.mapIPXFrameType[3] = "Ethernet SNAP";
            this.mapIPXFrameType[255] = "AUTO";
            // Media-type codes start at 1 and jump from 3 to 8, so a code of 0 or of 4 through 7
            // finds no entry.
            this.mapIPXMediaType[1] = "Ethernet";
            this.mapIPXMediaType[2] = "Token Ring";
            this.mapIPXMediaType[3] = "FDDI";
            this.mapIPXMediaType[8] = "ARCNET";
            // Each text begins with the hexadecimal form of its own key (0x0 for 0, 0x1 for 1, 0x2
            // for 2), followed by the option name, so the raw code stays visible in the output.
            this.mapTcpipNetbiosOptions[0] = "0x0EnableNetbiosViaDhcp";
            this.mapTcpipNetbiosOptions[1] = "0x1EnableNetbios";
            this.mapTcpipNetbiosOptions[2] = "0x2DisableNetbios";

            // From here on each property name maps to a text returned by getComment. These 60 keys
            // are the same 60 names that ToList adds and the accessors read, so adding a property
            // means adding a line here, an accessor and an addToHashtable call, all with one
            // identical string.
            this.mapComments["ArpAlwaysSourceRoute"] = "If TRUE , TCP/IP transmits Address Resolution Protocol (ARP) queries with source routing enabled on Token Ring networks. By default (FALSE), ARP first queries without source routing, and then retries with source routing enabled if no reply is received. Source routing allows the routing of network packets across different types of networks.";
            this.mapComments["ArpUseEtherSNAP"] = "If TRUE , Ethernet packets follow the IEEE 802.3 Sub-Network Access Protocol (SNAP) encoding. Setting this parameter to 1  forces TCP/IP to transmit Ethernet packets by using 802.3 SNAP encoding. By default (FALSE), the stack transmits packets in DIX Ethernet format.";
            this.mapComments["Caption"] = "Description of the CIM_Setting object—a one-line string. This property is inherited from CIM_Setting";
            this.mapComments["DatabasePath"] = "Valid Windows file path to standard Internet database files (HOSTS, LMHOSTS, NETWORKS, and PROTOCOLS). The file path is used by the Windows Sockets interface.";
            this.mapComments["DeadGWDetectEnabled"] = "If TRUE , dead gateway detection occurs. With this feature enabled, Transmission Control Protocol (TCP)  asks Internet Protocol (IP) to change to a backup gateway if it retransmits a segment several times without receiving a response.";
            this.mapComments["DefaultIPGateway"] = "Array of IP addresses of default gateways that the computer system uses. Example: \"192.168.12.1 192.168.46.1\"";
            this.mapComments["DefaultTOS"] = "Default Type Of Service (TOS) value set in the header of outgoing IP packets. Request for Comments (RFC) 791 defines the values. Default: 0 (zero), Valid Range: 0 - 255.";
            this.mapComments["DefaultTTL"] = "Default Time To Live (TTL) value set in the header of outgoing IP packets. The TTL specifies the number of routers an IP packet can pass through to reach its destination before being discarded. Each router decrements by one the TTL count of a packet as it passes through and discards the packets—if the TTL is 0 (zero). Default: 32, Valid Range: 1 - 255.";
            this.mapComments["Description"] = "Description of the CIM_Setting object. This property is inherited from CIM_Setting";
            this.mapComments["DHCPEnabled"] = "If TRUE , the dynamic host configuration protocol (DHCP) server automatically assigns an IP address to the computer system when establishing a network connection.";
            this.mapComments["DHCPLeaseExpires"] = "Expiration date and time for a leased IP address that was assigned to the computer by the dynamic host configuration protocol (DHCP) server. Example: 20521201000230.000000000";
            this.mapComments["DHCPLeaseObtained"] = "Date and time the lease was obtained for the IP address assigned to the computer by the dynamic host configuration protocol (DHCP) server. Example: 19521201000230.000000000";
            this.mapComments["DHCPServer"] = "IP address of the dynamic host configuration protocol (DHCP) server. Example: \"10.55.34.2\"";
            this.mapComments["DNSDomain"] = "Organization name followed by a period and an extension that indicates the type of organization, such as microsoft.com. The name can be any combination of the letters A through Z, the numerals 0 through 9, and the hyphen (-), plus the period (.) character used as a separator. Example: \"microsoft.com\"";
            this.mapComments["DNSDomainSuffixSearchOrder"] = "Array of DNS domain suffixes to be appended to the end of host names during name resolution. When attempting to resolve a fully qualified domain name (FQDN) from a host-only name, the system will first append the local domain name. If this is not successful, the system will use the domain suffix list to create additional FQDNs in the order listed and query DNS servers for each. Example: \"samples.microsoft.com example.microsoft.com\"";
            this.mapComments["DNSEnabledForWINSResolution"] = "If TRUE , the Domain Name System (DNS) is enabled for name resolution over Windows Internet Naming Service (WINS) resolution. If the name cannot be resolved using DNS, the name request is forwarded to WINS for resolution.";
            this.mapComments["DNSHostName"] = "Host name used to identify the local computer for authentication by some utilities. Other TCP/IP-based utilities can use this value to acquire the name of the local computer. Host names are stored on DNS servers in a table that maps names to IP addresses for use by DNS. The name can be any combination of the letters A through Z, the numerals 0 through 9, and the hyphen (-), plus the period (.) character used as a separator. By default, this value is the Microsoft networking computer name, but the network administrator can assign another host name without affecting the computer name. Example: \"corpdns\"";
            this.mapComments["DNSServerSearchOrder"] = "Array of server IP addresses to be used in querying for DNS servers.";
            this.mapComments["DomainDNSRegistrationEnabled"] = "If TRUE , the IP addresses for this connection are registered in DNS under the domain name of this connection in addition to being registered under the computer's full DNS name. The domain name of this connection is either set using the SetDNSDomain () method or assigned by DSCP. The registered name is the host name of the computer with the domain name appended.";
            this.mapComments["ForwardBufferMemory"] = "Memory allocated by IP to store packet data in the router packet queue. When this buffer space is filled, the router begins discarding packets at random from its queue. Packet queue data buffers are 256 bytes in length, so the value of this parameter should be a multiple of 256. Multiple buffers are chained together for larger packets. The IP header for a packet is stored separately. This parameter is ignored and no buffers are allocated if the IP router is not enabled. The buffer size can range from the network MTU to a value smaller than 0xFFFFFFFF. Default: 74240 (fifty 1480-byte packets, rounded to a multiple of 256).";
            this.mapComments["FullDNSRegistrationEnabled"] = "If TRUE , the IP addresses for this connection are registered in DNS under the computer's full DNS name. The full DNS name of the computer is displayed on the Network Identification tab in the System application in Control Panel.";
            this.mapComments["GatewayCostMetric"] = "Array of integer cost metric values (ranging from 1 to 9999) to be used in calculating the fastest, most reliable, or least resource-intensive routes. This argument has a one-to-one correspondence with the DefaultIPGateway property.";
            this.mapComments["IGMPLevel"] = "Extent to which the system supports IP multicast and participates in the Internet Group Management Protocol (IGMP). At level 0 (zero), the system provides no multicast support. At level 1, the system may only send IP multicast packets. At level 2, the system may send IP multicast packets and fully participate in IGMP to receive multicast packets.";
            this.mapComments["Index"] = "Index number of the Windows network adapter configuration. The index number is used when there is more than one configuration available.";
            this.mapComments["InterfaceIndex"] = "Index value that uniquely identifies a local network interface. The value in this property is the same as the value in the InterfaceIndex property in the instance of Win32_IP4RouteTable that represents the  network interface in the route table. Windows XP: This property is not available.";
            this.mapComments["IPAddress"] = "Array of all of the IP addresses associated with the current network adapter. Starting with Windows Vista, this property can contain  either IPv6 addresses or IPv4 addresses. For more information, see IPv6 and IPv4 Support in WMI Example IPv6 address: \"2010:836B:4179::836B:4179\" Windows Server 2003 and Windows XP: This property contains addresses in IPv4 format. Example: \"172.16.22.0\"";
            this.mapComments["IPConnectionMetric"] = "Cost of using the configured routes for the IP bound adapter and is the weighted value for those routes in the IP routing table. If there are multiple routes to a destination in the IP routing table, the route with the lowest metric is used. The default value is 1.";
            this.mapComments["IPEnabled"] = "If TRUE , TCP/IP is bound and enabled on this network adapter.";
            this.mapComments["IPFilterSecurityEnabled"] = "If TRUE , IP port security is enabled globally across all IP-bound network adapters and the security values associated with individual network adapters are in effect. This property is used in conjunction with IPSecPermitTCPPorts , IPSecPermitUDPPorts , and IPSecPermitIPProtocols . If FALSE , IP filter security is disabled across all network adapters and allows all port and protocol traffic to flow unfiltered.";
            this.mapComments["IPPortSecurityEnabled"] = ", IP port security is enabled globally across all IP-bound network adapters. This property is obsolete. In place of this property, you should use IPFilterSecurityEnabled";
            this.mapComments["IPSecPermitIPProtocols"] = "Array of the protocols permitted to run over the IP. The list of protocols is defined using the EnableIPSec method. The list will either be empty or contain numeric values. A numeric value of 0 (zero) indicates access permission is granted for all protocols. An empty string indicates that no protocols are permitted to run when IPFilterSecurityEnabled is TRUE";
            this.mapComments["IPSecPermitTCPPorts"] = "Array of the ports that will be granted access permission for TCP. The list of protocols is defined using the EnableIPSec method. The list will either be empty or contain numeric values. A numeric value of 0 (zero)indicates access permission is granted for all ports. An empty string indicates that no ports are granted access permission when IPFilterSecurityEnabled is TRUE";
            this.mapComments["IPSecPermitUDPPorts"] = "Array of the ports that will be granted User Datagram Protocol (UDP) access permission. The list of protocols is defined using the EnableIPSec method. The list will either be empty or contain numeric values. A numeric value of 0 (zero) indicates access permission is granted for all ports. An empty string indicates that no ports are granted access permission when IPFilterSecurityEnabled is TRUE";
            this.mapComments["IPSubnet"] = "Array of all of the subnet masks associated with the current network adapter. Example: \"255.255.0.0\"";
            this.mapComments["IPUseZeroBroadcast"] = "If TRUE , IP zeros-broadcasts are used (0.0.0.0), and the system uses ones-broadcasts (255.255.255.255). Computer systems generally use ones-broadcasts, but those derived from BSD implementations use zeros-broadcasts. Systems that do not use that same broadcasts will not interoperate on the same network. The default is FALSE";
            this.mapComments["IPXAddress"] = "Starting with Windows Vista, the Internetwork Packet Exchange (IPX) technology is no longer supported and this property does not contain useful data. Windows Server 2003 and Windows XP: Internetwork Packet Exchange (IPX) address of the network adapter. The IPX address identifies a computer system on a network using the IPX protocol.";
            this.mapComments["IPXEnabled"] = "Starting with Windows Vista, the Internetwork Packet Exchange (IPX) technology is no longer supported and this property does not contain useful data. Windows Server 2003 and Windows XP: If TRUE , the or Internetwork Packet Exchange (IPX) protocol is bound and enabled for this adapter.";
            this.mapComments["IPXFrameType"] = "Starting with Windows Vista, the Internetwork Packet Exchange (IPX) technology is no longer supported and this property does not contain useful data. Windows Server 2003 and Windows XP: Array of frame-type identifiers. The values in this array correspond to the elements in IPXNetworkNumber";
            this.mapComments["IPXMediaType"] = "Starting with Windows Vista, the Internetwork Packet Exchange (IPX) technology is no longer supported and this property does not contain useful data. Windows Server 2003 and Windows XP: Internetwork Packet Exchange (IPX) media-type identifier.";
            this.mapComments["IPXNetworkNumber"] = "Starting with Windows Vista, the Internetwork Packet Exchange (IPX) technology is no longer supported and this property does not contain useful data. Windows Server 2003 and Windows XP: Array of characters that uniquely identifies a frame or network adapter combination on the computer system. The NetWare Link (NWLink) IPX/SPX-compatible transport in  and later use two distinctly different types of network numbers. This number is sometimes referred to as the external network number. It must be unique for each network segment. The order in this string list will correspond item-for-item with the elements in the IPXFrameType property.";
            this.mapComments["IPXVirtualNetNumber"] = "Starting with Windows Vista, the Internetwork Packet Exchange (IPX) technology is no longer supported and this property does not contain useful data. Windows Server 2003 and Windows XP: Unique identifier of the computer system on the network. It is represented in the form of an eight-character hexadecimal digit.";
            this.mapComments["KeepAliveInterval"] = "Interval separating Keep Alive Retransmissions until a response is received. After a response is received, the delay until the next Keep Alive Transmission is again controlled by the value of KeepAliveTime . The connection will be aborted after the number of retransmissions specified by TcpMaxDataRetransmissions have gone unanswered. Default: 1000, Valid Range: 1 - 0xFFFFFFFF.";
            this.mapComments["KeepAliveTime"] = "property indicates how often the TCP attempts to verify that an idle connection is still intact by sending a Keep Alive Packet. A remote system that is reachable will acknowledge the keep alive transmission. Keep Alive packets are not sent by default. This feature may be enabled in a connection by an application. Default: 7,200,000 (two hours).";
            this.mapComments["MACAddress"] = "Media Access Control (MAC) address of the network adapter. A MAC address is assigned by the manufacturer to uniquely identify the network adapter. Example: \"00:80:C7:8F:6C:96\"";
            this.mapComments["MTU"] = "Overrides the default Maximum Transmission Unit (MTU) for a network interface. The MTU is the maximum packet size (including the transport header) that the transport will transmit over the underlying network. The IP datagram can span multiple packets. The range of this value spans the minimum packet size (68) to the MTU supported by the underlying network.";
            this.mapComments["NumForwardPackets"] = "Number of IP packet headers allocated for the router packet queue. When all headers are in use, the router will begin to discard packets from the queue at random. This value should be at least as large as the ForwardBufferMemory value divided by the maximum IP data size of the networks connected to the router. It should be no larger than the ForwardBufferMemory value divided by 256, since at least 256 bytes of forward buffer memory are used for each packet. The optimal number of forward packets for a given ForwardBufferMemory size depends on the type of traffic  on the network. It will be somewhere between these two values. If the router is not enabled, this parameter is ignored and no headers are allocated. Default: 50, Valid Range: 1 - 0xFFFFFFFE.";
            this.mapComments["PMTUBHDetectEnabled"] = "If TRUE , detection of black hole routers occurs while TCP discovers the path of the Maximum Transmission Unit. A black hole router does not return ICMP Destination Unreachable messages when it needs to fragment an IP datagram with the Don't Fragment bit set. TCP depends on receiving these messages to perform Path MTU Discovery. With this feature enabled, TCP will try to send segments without the Don't Fragment bit set if several retransmissions of a segment go unacknowledged. If the segment is acknowledged as a result, the MSS will be decreased and the Don't Fragment bit will be set in future packets on the connection. Enabling black hole detection increases the maximum number of retransmissions performed for a given segment. The default value of this property is FALSE";
            this.mapComments["PMTUDiscoveryEnabled"] = "If TRUE , the Maximum Transmission Unit (MTU) path is discovered over the path to a remote host. By discovering the MTU path and limiting TCP segments to this size, TCP can eliminate fragmentation at routers along the path that connect networks with different MTUs. Fragmentation adversely affects TCP throughput and network congestion. Setting this parameter to FALSE causes an MTU of 576 bytes to be used for all connections that are not to machines on the local subnet. The default is TRUE";
            this.mapComments["ServiceName"] = "Service name of the network adapter. This name is usually shorter than the full product name. Example: \"Elnkii\"";
            this.mapComments["SettingID"] = "Identifier by which the CIM_Setting object is known. This property is inherited from CIM_Setting";
            this.mapComments["TcpipNetbiosOptions"] = "Bitmap of the possible settings related to NetBIOS  over TCP/IP.  Values are identified in the following table.";
            this.mapComments["TcpMaxConnectRetransmissions"] = "Number of times TCP attempts to retransmit a Connect Request before terminating the connection. The initial retransmission timeout is 3 seconds. The retransmission timeout doubles for each attempt. Default: 3, Valid Range: 0 - 0xFFFFFFFF.";
            this.mapComments["TcpMaxDataRetransmissions"] = "Number of times TCP retransmits an individual data segment (nonconnect segment) before terminating the connection. The retransmission timeout doubles with each successive retransmission on a connection. Default: 5, Valid Range: 0 - 0xFFFFFFFF.";
            this.mapComments["TcpNumConnections"] = "Maximum number of connections that TCP can have open simultaneously. Default: 0xFFFFFE, Valid Range: 0 - 0xFFFFFE.";
            this.mapComments["TcpUseRFC1122UrgentPointer"] = "If TRUE , TCP uses the RFC 1122 specification for urgent data. If FALSE (default), TCP uses the mode used by Berkeley Software Design (BSD) derived systems. The two mechanisms interpret the urgent pointer differently and are not interoperable. The default value is FALSE";
            this.mapComments["TcpWindowSize"] = "Maximum TCP Receive Window size offered by the system. The Receive Window specifies the number of bytes a sender may transmit without receiving an acknowledgment. In general, larger receiving windows will improve performance over high-delay and high-bandwidth networks. For efficiency, the receiving window should be an even multiple of the TCP Maximum Segment Size (MSS). Default: Four times the maximum TCP data size or an even multiple of TCP data size rounded up to the nearest multiple of 8192. Ethernet networks default to 8760. Valid range: 0 - 65535.";
            this.mapComments["WINSEnableLMHostsLookup"] = "If TRUE , local lookup files are used. Lookup files will contain a map of IP addresses to host names. If they exist on the local system, they will be found in %SystemRoot%\\system32\\drivers\\….";
            this.mapComments["WINSHostLookupFile"] = "Path to a WINS lookup file on the local system. This file will contain a map of IP addresses to host names. If the file specified in this property is found, it will be copied to the %SystemRoot%\\system32\\drivers\\… folder of the local system. Valid only if the WINSEnableLMHostsLookup property is TRUE";
            this.mapComments["WINSPrimaryServer"] = "IP address for the primary WINS server.";
            this.mapComments["WINSScopeID"] = "Value appended to the end of the NetBIOS name that isolates a group of computer systems communicating with only each other. It is used for all NetBIOS transactions over TCP/IP communications from that computer system. Computers configured with identical scope identifiers are able to communicate with this computer. TCP/IP clients with different scope identifiers disregard packets from computers with this scope identifier. Valid only when the EnableWINS method executes successfully.";
        }

        /// <summary>
        /// Boolean properties follow this pattern: the property name goes to getAsBoolean and its
        /// result goes to wmi2String. The name literal must equal the WMI property name and the key
        /// used in ToList and mapComments.
        /// </summary>
        public string ArpAlwaysSourceRoute()
        {
            return this.wmi2String(this.getAsBoolean("ArpAlwaysSourceRoute"));
        }

        public string ArpUseEtherSNAP()
        {
            return this.wmi2String(this.getAsBoolean("ArpUseEtherSNAP"));
        }

        /// <summary>
        /// String properties use getAsString with the same wmi2String step, so every accessor
        /// returns a string whatever getter it uses.
        /// </summary>
        public string Caption()
        {
            return this.wmi2String(this.getAsString("Caption"));
        }

        public string DatabasePath()
        {
            return this.wmi2String(this.getAsString("DatabasePath"));
        }

        public string DeadGWDetectEnabled()
        {
            return this.wmi2String(this.getAsBoolean("DeadGWDetectEnabled"));
        }

        /// <summary>
        /// Array-valued properties go through getAsArrayString. The whole array is handed to a
        /// single wmi2String call, and the accessor returns that one string for all elements.
        /// </summary>
        public string DefaultIPGateway()
        {
            return this.wmi2String(this.getAsArrayString("DefaultIPGateway"));
        }

        /// <summary>
        /// DefaultTOS and DefaultTTL are the scalar properties read with getAsUint8 without a code
        /// table. Each accessor picks its getter by the type in the getter's name, so switching
        /// getters changes how the value is read.
        /// </summary>
        public string DefaultTOS()
        {
            return this.wmi2String(this.getAsUint8("DefaultTOS"));
        }

        public string DefaultTTL()
        {
            return this.wmi2String(this.getAsUint8("DefaultTTL"));
        }

        public string Description()
        {
            return this.wmi2String(this.getAsString("Description"));
        }

        public string DHCPEnabled()
        {
            return this.wmi2String(this.getAsBoolean("DHCPEnabled"));
        }

        /// <summary>
        /// The two DHCP lease times are the only properties read with getAsDatetime. Their result
        /// still goes through wmi2String like the others.
        /// </summary>
        public string DHCPLeaseExpires()
        {
            return this.wmi2String(this.getAsDatetime("DHCPLeaseExpires"));
        }

        public string DHCPLeaseObtained()
        {
            return this.wmi2String(this.getAsDatetime("DHCPLeaseObtained"));
        }

        public string DHCPServer()
        {
            return this.wmi2String(this.getAsString("DHCPServer"));
        }

        public string DNSDomain()
        {
            return this.wmi2String(this.getAsString("DNSDomain"));
        }

        public string DNSDomainSuffixSearchOrder()
        {
            return this.wmi2String(this.getAsArrayString("DNSDomainSuffixSearchOrder"));
        }

        public string DNSEnabledForWINSResolution()
        {
            return this.wmi2String(this.getAsBoolean("DNSEnabledForWINSResolution"));
        }

        public string DNSHostName()
        {
            return this.wmi2String(this.getAsString("DNSHostName"));
        }

        public string DNSServerSearchOrder()
        {
            return this.wmi2String(this.getAsArrayString("DNSServerSearchOrder"));
        }

        public string DomainDNSRegistrationEnabled()
        {
            return this.wmi2String(this.getAsBoolean("DomainDNSRegistrationEnabled"));
        }

        /// <summary>
        /// Unsigned 32-bit values such as this one use getAsUint32, the getter most of the numeric
        /// accessors share.
        /// </summary>
        public string ForwardBufferMemory()
        {
            return this.wmi2String(this.getAsUint32("ForwardBufferMemory"));
        }

        public string FullDNSRegistrationEnabled()
        {
            return this.wmi2String(this.getAsBoolean("FullDNSRegistrationEnabled"));
        }

        /// <summary>
        /// GatewayCostMetric is the only property read with getAsArrayUint16. Its comment text
        /// links it entry for entry to DefaultIPGateway, but the two are read by separate calls and
        /// nothing here pairs their elements.
        /// </summary>
        public string GatewayCostMetric()
        {
            return this.wmi2String(this.getAsArrayUint16("GatewayCostMetric"));
        }

        /// <summary>
        /// One of four coded properties. Instead of going through wmi2String, the value and the
        /// table returned by getMap("IGMPLevel") both go to map2String, so a new or changed code
        /// text is edited in initializeMaps, not here. Both literals must stay identical to the
        /// case label in getMap.
        /// </summary>
        public string IGMPLevel()
        {
            return this.map2String(this.getAsUint8("IGMPLevel"), this.getMap("IGMPLevel"));
        }

        public string Index()
        {
            return this.wmi2String(this.getAsUint32("Index"));
        }

        public string InterfaceIndex()
        {
            return this.wmi2String(this.getAsUint32("InterfaceIndex"));
        }

        public string IPAddress()
        {
            return this.wmi2String(this.getAsArrayString("IPAddress"));
        }

        public string IPConnectionMetric()
        {
            return this.wmi2String(this.getAsUint32("IPConnectionMetric"));
        }

        public string IPEnabled()
        {
            return this.wmi2String(this.getAsBoolean("IPEnabled"));
        }

        public string IPFilterSecurityEnabled()
        {
            return this.wmi2String(this.getAsBoolean("IPFilterSecurityEnabled"));
        }

        /// <summary>
        /// IPPortSecurityEnabled and IPFilterSecurityEnabled are read independently with the same
        /// boolean pattern; nothing here derives one value from the other.
        /// </summary>
        public string IPPortSecurityEnabled()
        {
            return this.wmi2String(this.getAsBoolean("IPPortSecurityEnabled"));
        }

        public string IPSecPermitIPProtocols()
        {
            return this.wmi2String(this.getAsArrayString("IPSecPermitIPProtocols"));
        }

        public string IPSecPermitTCPPorts()
        {
            return this.wmi2String(this.getAsArrayString("IPSecPermitTCPPorts"));
        }

        public string IPSecPermitUDPPorts()
        {
            return this.wmi2String(this.getAsArrayString("IPSecPermitUDPPorts"));
        }

        public string IPSubnet()
        {
            return this.wmi2String(this.getAsArrayString("IPSubnet"));
        }

        public string IPUseZeroBroadcast()
        {
            return this.wmi2String(this.getAsBoolean("IPUseZeroBroadcast"));
        }

        public string IPXAddress()
        {
            return this.wmi2String(this.getAsString("IPXAddress"));
        }

        public string IPXEnabled()
        {
            return this.wmi2String(this.getAsBoolean("IPXEnabled"));
        }

        /// <summary>
        /// The only coded property with an array getter. The whole result of getAsArrayUint32 and
        /// the frame-type table go to map2String together.
        /// </summary>
        public string IPXFrameType()
        {
            return this.map2String(this.getAsArrayUint32("IPXFrameType"), this.getMap("IPXFrameType"));
        }

        /// <summary>
        /// Coded like IGMPLevel, but read with getAsUint32 and decoded with the sparse media-type
        /// table (keys 1, 2, 3 and 8).
        /// </summary>
        public string IPXMediaType()
        {
            return this.map2String(this.getAsUint32("IPXMediaType"), this.getMap("IPXMediaType"));
        }

        public string IPXNetworkNumber()
        {
            return this.wmi2String(this.getAsArrayString("IPXNetworkNumber"));
        }

        public string IPXVirtualNetNumber()
        {
            return this.wmi2String(this.getAsString("IPXVirtualNetNumber"));
        }

        public string KeepAliveInterval()
        {
            return this.wmi2String(this.getAsUint32("KeepAliveInterval"));
        }

        public string KeepAliveTime()
        {
            return this.wmi2String(this.getAsUint32("KeepAliveTime"));
        }

        public string MACAddress()
        {
            return this.wmi2String(this.getAsString("MACAddress"));
        }

        public string MTU()
        {
            return this.wmi2String(this.getAsUint32("MTU"));
        }

        public string NumForwardPackets()
        {
            return this.wmi2String(this.getAsUint32("NumForwardPackets"));
        }

        public string PMTUBHDetectEnabled()
        {
            return this.wmi2String(this.getAsBoolean("PMTUBHDetectEnabled"));
        }

        public string PMTUDiscoveryEnabled()
        {
            return this.wmi2String(this.getAsBoolean("PMTUDiscoveryEnabled"));
        }

        public string ServiceName()
        {
            return this.wmi2String(this.getAsString("ServiceName"));
        }

        public string SettingID()
        {
            return this.wmi2String(this.getAsString("SettingID"));
        }

        /// <summary>
        /// Last of the four coded properties. Its table holds keys 0 to 2, and each text is
        /// prefixed with its own code.
        /// </summary>
        public string TcpipNetbiosOptions()
        {
            return this.map2String(this.getAsUint32("TcpipNetbiosOptions"), this.getMap("TcpipNetbiosOptions"));
        }

        public string TcpMaxConnectRetransmissions()
        {
            return this.wmi2String(this.getAsUint32("TcpMaxConnectRetransmissions"));
        }

        public string TcpMaxDataRetransmissions()
        {
            return this.wmi2String(this.getAsUint32("TcpMaxDataRetransmissions"));
        }

        public string TcpNumConnections()
        {
            return this.wmi2String(this.getAsUint32("TcpNumConnections"));
        }

        public string TcpUseRFC1122UrgentPointer()
        {
            return this.wmi2String(this.getAsBoolean("TcpUseRFC1122UrgentPointer"));
        }

        /// <summary>
        /// TcpWindowSize is the only scalar read with getAsUint16.
        /// </summary>
        public string TcpWindowSize()
        {
            return this.wmi2String(this.getAsUint16("TcpWindowSize"));
        }

        public string WINSEnableLMHostsLookup()
        {
            return this.wmi2String(this.getAsBoolean("WINSEnableLMHostsLookup"));
        }

        public string WINSHostLookupFile()
        {
            return this.wmi2String(this.getAsString("WINSHostLookupFile"));
        }

        public string WINSPrimaryServer()
        {
            return this.wmi2String(this.getAsString("WINSPrimaryServer"));
        }

        /// <summary>
        /// Last accessor. Like the rest it makes one getter call, so ToList, which calls all 60
        /// accessors, makes 60 getAs* calls per invocation.
        /// </summary>
        public string WINSScopeID()
        {
            return this.wmi2String(this.getAsString("WINSScopeID"));
        }

        /// <summary>
        /// Builds the property-name-to-text table. It clears mapObjects, then calls each of the 60
        /// accessors once in a fixed order and stores each string under its property name through
        /// addToHashtable. The keys match mapComments, so a caller can fetch the explanation of any
        /// returned entry with getComment. Hashtable does not keep insertion order, so enumerating
        /// the result need not follow the order written here.
        /// </summary>
        public override Hashtable ToList()
        {
            // Clearing first keeps entries from an earlier call out of the table this method
            // returns.
            mapObjects.Clear();
            addToHashtable("ArpAlwaysSourceRoute", this.ArpAlwaysSourceRoute());
            addToHashtable("ArpUseEtherSNAP", this.ArpUseEtherSNAP());
            addToHashtable("Caption", this.Caption());
            addToHashtable("DatabasePath", this.DatabasePath());
            addToHashtable("DeadGWDetectEnabled", this.DeadGWDetectEnabled());
            addToHashtable("DefaultIPGateway", this.DefaultIPGateway());
            addToHashtable("DefaultTOS", this.DefaultTOS());
            addToHashtable("DefaultTTL", this.DefaultTTL());
            addToHashtable("Description", this.Description());
            addToHashtable("DHCPEnabled", this.DHCPEnabled());
            addToHashtable("DHCPLeaseExpires", this.DHCPLeaseExpires());
            addToHashtable("DHCPLeaseObtained", this.DHCPLeaseObtained());
            addToHashtable("DHCPServer", this.DHCPServer());
            addToHashtable("DNSDomain", this.DNSDomain());
            addToHashtable("DNSDomainSuffixSearchOrder", this.DNSDomainSuffixSearchOrder());
            addToHashtable("DNSEnabledForWINSResolution", this.DNSEnabledForWINSResolution());
            addToHashtable("DNSHostName", this.DNSHostName());
            addToHashtable("DNSServerSearchOrder", this.DNSServerSearchOrder());
            addToHashtable("DomainDNSRegistrationEnabled", this.DomainDNSRegistrationEnabled());
            addToHashtable("ForwardBufferMemory", this.ForwardBufferMemory());
            addToHashtable("FullDNSRegistrationEnabled", this.FullDNSRegistrationEnabled());
            addToHashtable("GatewayCostMetric", this.GatewayCostMetric());
            // IGMPLevel, IPXFrameType, IPXMediaType and TcpipNetbiosOptions add the text produced
            // by map2String; every other entry holds the result of wmi2String.
            addToHashtable("IGMPLevel", this.IGMPLevel());
            addToHashtable("Index", this.Index());
            addToHashtable("InterfaceIndex", this.InterfaceIndex());
            addToHashtable("IPAddress", this.IPAddress());
            addToHashtable("IPConnectionMetric", this.IPConnectionMetric());
            addToHashtable("IPEnabled", this.IPEnabled());
            addToHashtable("IPFilterSecurityEnabled", this.IPFilterSecurityEnabled());
            addToHashtable("IPPortSecurityEnabled", this.IPPortSecurityEnabled());
            addToHashtable("IPSecPermitIPProtocols", this.IPSecPermitIPProtocols());
            addToHashtable("IPSecPermitTCPPorts", this.IPSecPermitTCPPorts());
            addToHashtable("IPSecPermitUDPPorts", this.IPSecPermitUDPPorts());
            addToHashtable("IPSubnet", this.IPSubnet());
            addToHashtable("IPUseZeroBroadcast", this.IPUseZeroBroadcast());
            addToHashtable("IPXAddress", this.IPXAddress());
            addToHashtable("IPXEnabled", this.IPXEnabled());
            addToHashtable("IPXFrameType", this.IPXFrameType());
            addToHashtable("IPXMediaType", this.IPXMediaType());
            addToHashtable("IPXNetworkNumber", this.IPXNetworkNumber());
            addToHashtable("IPXVirtualNetNumber", this.IPXVirtualNetNumber());
            addToHashtable("KeepAliveInterval", this.KeepAliveInterval());
            addToHashtable("KeepAliveTime", this.KeepAliveTime());
            addToHashtable("MACAddress", this.MACAddress());
            addToHashtable("MTU", this.MTU());
            addToHashtable("NumForwardPackets", this.NumForwardPackets());
            addToHashtable("PMTUBHDetectEnabled", this.PMTUBHDetectEnabled());
            addToHashtable("PMTUDiscoveryEnabled", this.PMTUDiscoveryEnabled());
            addToHashtable("ServiceName", this.ServiceName());
            addToHashtable("SettingID", this.SettingID());
            addToHashtable("TcpipNetbiosOptions", this.TcpipNetbiosOptions());
            addToHashtable("TcpMaxConnectRetransmissions", this.TcpMaxConnectRetransmissions());
            addToHashtable("TcpMaxDataRetransmissions", this.TcpMaxDataRetransmissions());
            addToHashtable("TcpNumConnections", this.TcpNumConnections());
            addToHashtable("TcpUseRFC1122UrgentPointer", this.TcpUseRFC1122UrgentPointer());
            addToHashtable("TcpWindowSize", this.TcpWindowSize());
            addToHashtable("WINSEnableLMHostsLookup", this.WINSEnableLMHostsLookup());
            addToHashtable("WINSHostLookupFile", this.WINSHostLookupFile());
            addToHashtable("WINSPrimaryServer", this.WINSPrimaryServer());
            addToHashtable("WINSScopeID", this.WINSScopeID());
            return mapObjects;
        }

        /// <summary>
        /// Its parameters match ObjectReadyEventHandler, the delegate type of
        /// ManagementOperationObserver.ObjectReady, so it can be attached to that event and receive
        /// objects one at a time. Each call stores the delivered object under a new line key. The
        /// counter count comes from the base class, and nothing in this method resets it.
        /// </summary>
        public override void MontaMapObjects(object sender, System.Management.ObjectReadyEventArgs obj)
        {
            string key = "L{0}";
            // The post-increment uses the current count and then raises it. With count at 0 the
            // first object gets key "L0" and count becomes 1; the next gets "L1", and so on. Keys
            // stay distinct as long as count is not reset between objects.
            key = String.Format(key, count++);
            // obj.NewObject is the ManagementBaseObject the event delivered; it is passed to
            // addMoToMapLine together with its line key.
            addMoToMapLine(key, obj.NewObject);
        }
    }
}
