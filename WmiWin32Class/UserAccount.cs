/*
 * Reads Win32_UserAccount instances through WMI and returns each account property as display text.
 * getAllProperties hands the class name and the computer's addresses to the base getInfo, and
 * MontaMapObjects files each object from an ObjectReady event under a line key. Accessors read
 * single properties through typed base getters; AccountType and SIDType are numbers that go to
 * map2String together with a table from getMap. ToList collects the fifteen accessor results into
 * mapObjects, and getComment supplies each property's description.
 */
using System.Collections;
using System.Management;

namespace WmiWin32Class {
    public class UserAccount : WMIBase {
        /// <summary>
        /// Text for each AccountType flag, keyed by the single flag value as a boxed int.
        /// </summary>
        private Hashtable mapAccountType = new Hashtable();
        /// <summary>
        /// Names for SIDType codes 1 through 9.
        /// </summary>
        private Hashtable mapSIDType = new Hashtable();
        /// <summary>
        /// Description for each property name; each of the 15 names ToList uses has an entry.
        /// </summary>
        private Hashtable mapComments = new Hashtable();

        /// <summary>
        /// The tables are filled before any accessor can run. win32ClassName gets the short name,
        /// while getAllProperties passes Win32_UserAccount.
        /// </summary>
        public UserAccount() {
            initializeMaps();
            win32ClassName = "UserAccount";
        }

        public string AccountType() {
            // typeWmi selects both the property and its table in getMap, so the two spellings must
            // agree. AccountType is read as an unsigned 32-bit value.
            string typeWmi = "AccountType";
            return map2String(getAsUint32(typeWmi), getMap(typeWmi));
        }

        public string Caption() {
            return wmi2String(getAsString("Caption"));
        }

        public string Description() {
            return wmi2String(getAsString("Description"));
        }

        public string Disabled() {
            // Boolean account flags such as Disabled and Lockout go through getAsBoolean and then
            // wmi2String.
            return wmi2String(getAsBoolean("Disabled"));
        }

        public string Domain() {
            return wmi2String(getAsString("Domain"));
        }

        public string FullName() {
            return wmi2String(getAsString("FullName"));
        }

        public string InstallDate() {
            return wmi2String(getAsDatetime("InstallDate"));
        }

        public string LocalAccount() {
            return wmi2String(getAsBoolean("LocalAccount"));
        }

        public string Lockout() {
            return wmi2String(getAsBoolean("Lockout"));
        }

        public string Name() {
            return wmi2String(getAsString("Name"));
        }

        public string PasswordChangeable() {
            return wmi2String(getAsBoolean("PasswordChangeable"));
        }

        public string PasswordExpires() {
            return wmi2String(getAsBoolean("PasswordExpires"));
        }

        public string PasswordRequired() {
            return wmi2String(getAsBoolean("PasswordRequired"));
        }

        public string SID() {
            return wmi2String(getAsString("SID"));
        }

        public string SIDType() {
            string typeWmi = "SIDType";
            // SIDType is read as an unsigned 8-bit value and paired with mapSIDType.
            return map2String(getAsUint8(typeWmi), getMap(typeWmi));
        }

        public override Hashtable ToList() {
            // Clearing first drops results from an earlier call. The returned table is the shared
            // mapObjects field, which the next call clears.
            mapObjects.Clear();

            // Values are stored in this order under the property names, which are the keys
            // getComment accepts.
            addToHashtable("AccountType", AccountType());
            addToHashtable("Caption", Caption());
            addToHashtable("Description", Description());
            addToHashtable("Disabled", Disabled());
            addToHashtable("Domain", Domain());
            addToHashtable("FullName", FullName());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("LocalAccount", LocalAccount());
            addToHashtable("Lockout", Lockout());
            addToHashtable("Name", Name());
            addToHashtable("PasswordChangeable", PasswordChangeable());
            addToHashtable("PasswordExpires", PasswordExpires());
            addToHashtable("PasswordRequired", PasswordRequired());
            addToHashtable("SID", SID());
            addToHashtable("SIDType", SIDType());
            return (mapObjects);
        }

        // Esta função é uma adaptação do exemplo de Watch all system events 
        // no site:
        // http://www.geekpedia.com/code112_Watch-all-applications
        // -and-services-events-using-CSharp.html
        public override void MontaMapObjects(object sender,
                                   ObjectReadyEventArgs obj) {
            // count++ gives the current value and then increments it. With count at 5 the key is
            // L5 and count becomes 6, so each delivered object gets its own key.
            string chave = string.Format("L{0}", count++);
            // obj.NewObject is the management object from the ObjectReady event, stored by
            // addMoToMapLine under that key.
            addMoToMapLine(chave, obj.NewObject);
        }

        // criando um mapa para obter a resposta amigável ao
        // usuário. A chave do elemento é uma propriedade
        // e, para facilitar a obtenção, criamos uma variável
        // typeWmi que diferencia a propriedade cujo
        // mode valor é amigável.
        private Hashtable getMap(string typeWmi) {
            // AccountType and SIDType have tables; any other name gets null.
            switch (typeWmi) {
                case "AccountType":
                    return mapAccountType;
                case "SIDType":
                    return mapSIDType;
            }
            return null;
        }

        /// <summary>
        /// Public, and also called from the constructor; repeated calls overwrite the same keys
        /// rather than adding new ones.
        /// </summary>
        public void initializeMaps() {
            // Fonte: http://msdn.microsoft.com/en-us/library/
            // windows/desktop/aa394507(v=vs.85).aspx
            // http://msdn.microsoft.com/en-us/library/windows/
            // desktop/ms681917(v=vs.85).aspx
            mapAccountType[256] =
                "UF_TEMP_DUPLICATE_" +
                "ACCOUNTLocal user account for users who " +
                " have a primary account in another domain. This account provides user access to " +
                "this domain only—not to any domain that trusts this domain.";
            // Each key is one power-of-two flag: 256 is 0x100, 512 is 0x200, 2048 is 0x800, 4096
            // is 0x1000 and 8192 is 0x2000. An AccountType that sets two of them, such as 512 plus
            // 4096 = 4608, matches no single key.
            mapAccountType[512] =
                "UF_NORMAL_ACCOUNT" +
                "Default account type that represents a typical user.";
            mapAccountType[2048] =
                "UF_INTERDOMAIN_TRUST_" +
                "ACCOUNTAccount for a system domain that trusts other domains.";
            mapAccountType[4096] =
                "UF_WORKSTATION_TRUST_" +
                "ACCOUNTComputer account for a computer system running Windows that is a member of this domain.";
            mapAccountType[8192] =
                "UF_SERVER_TRUST_ACCOUNT" +
                "Account for a system backup domain controller that is a member of this domain.";

            // Each SIDType code from 1 through 9 maps to its SidType name; keys are boxed int, as
            // in mapAccountType.
            mapSIDType[1] = "SidTypeUser";
            mapSIDType[2] = "SidTypeGroup";
            mapSIDType[3] = "SidTypeDomain";
            mapSIDType[4] = "SidTypeAlias";
            mapSIDType[5] = "SidTypeWellKnownGroup";
            mapSIDType[6] = "SidTypeDeletedAccount";
            mapSIDType[7] = "SidTypeInvalid";
            mapSIDType[8] = "SidTypeUnknown";
            mapSIDType[9] = "SidTypeComputer";

            // Fonte: http://msdn.microsoft.com/en-us/library/windows/desktop/
            // aa394507(v=vs.85).aspx
            mapComments["AccountType"] =
                "Flags that describe the characteristics of a Windows user account.";
            mapComments["Caption"] =
                "Domain and username of the account. " +
                "This property is inherited from CIM_ManagedSystemElement";
            mapComments["Description"] =
                "Description of the account. " +
                "This property is inherited from CIM_ManagedSystemElement";
            mapComments["Disabled"] =
                "Windows user account is disabled.";
            mapComments["Domain"] =
                "Name of the Windows domain to which a user account " +
                "belongs, for example: \"NA-SALES\".";
            mapComments["FullName"] =
                "Full name of a local user, for example: " +
                " \"Dan Wilson\".";
            mapComments["InstallDate"] =
                "Date the object is installed. This property does not need a " +
                "value to indicate that the object is installed. " +
                "This property is inherited from CIM_ManagedSystemElement";
            mapComments["LocalAccount"] =
                "If true , the account is defined on the local computer. " +
                "This property is inherited from Win32_Account";
            mapComments["Lockout"] =
                "If true , the user account is locked out of the Windows operating system.";
            mapComments["Name"] =
                "Name of the Windows user account on the domain that the Domain property of this class specifies. " +
                "Example: \"danwilson\". This property is inherited from CIM_ManagedSystemElement";
            mapComments["PasswordChangeable"] =
                "If true , the password on this user account can be changed.";

            mapComments["PasswordExpires"] =
                "If true , the password on this user account expires.";
            mapComments["PasswordRequired"] =
                "If true , a password is required on a Windows user account. If false , this account does not require a password.";

            mapComments["SID"] =
                "Security identifier (SID) for this account. A SID is a string " +
                "value of variable length that is used to identify a trustee. Each account has a unique " +
                "SID that an authority, such as a Windows domain, issues. The SID is stored in the security database. When a user " +
                "logs on, the system retrieves the user SID from the database, places " +
                " the SID" +
                " in the user access token, and then uses the SID in the user access token to identify " +
                "the user in all subsequent interactions with Windows security. Each " +
                " SID is " +
                " a unique identifier for a user or group, and a different user or group " +
                " cannot have " +
                "the same SID. This property is inherited from Win32_Account";
            mapComments["SIDType"] =
                "Enumerated value that specifies the type of SID. " +
                "This property is inherited from Win32_Account";
        }

        public override string getComment(string key) {
            // A key missing from mapComments makes the indexer return null, and ToString then
            // throws NullReferenceException. Keys must be the property names set in
            // initializeMaps, with matching case.
            return (mapComments[key].ToString());
        }

        public override void getAllProperties(string sComputer) {
            // Passes the full WMI class name and whatever getHostAddresses returns for sComputer
            // to the base getInfo.
            getInfo("Win32_UserAccount", getHostAddresses(sComputer));
        }
    }
}
