/*
 * Reads the WMI class Win32_NetworkLoginProfile and turns each of its 31 properties into display
 * text. getAllProperties queries the class on the resolved host addresses through the inherited
 * getInfo. MontaMapObjects stores each object an ObjectReady event delivers under a numbered key.
 * Each accessor reads one property with a typed getAs* helper and formats it: most through
 * wmi2String, the two flag properties through flags2String with a bit table, Privileges through
 * map2String with a value table, and PasswordAge as a TimeSpan. getMap picks the tables, ToList
 * collects every accessor's result, and getComment serves help text.
 */
using System.Collections;
using System.Management;

namespace WmiWin32Class
{
    public class NetworkLoginProfile : WMIBase
    {

        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_NetworkLoginProfile", getHostAddresses(sComputer));
        }

        public override string getComment(string key)
        {
            // The lookup is by exact property name. A name with no entry gives null from the
            // Hashtable, and ToString on that null throws NullReferenceException.
            return this.mapComments[key].ToString();
        }

        private Hashtable getMap(string typeWmi)
        {
            // AuthorizationFlags and Flags get bit tables, and Privileges gets a table of single
            // values. Any other name, including the same name in another letter case, falls
            // through the switch to null.
            switch (typeWmi)
            {
                case "AuthorizationFlags":
                    return this.mapAuthorizationFlags;
                case "Flags":
                    return this.mapFlags;
                case "Privileges":
                    return this.mapPrivileges;
            }
            return null;
        }

        /// <summary>
        /// The three value tables are keyed by boxed int values, and mapComments is keyed by
        /// property names. Assigning through the indexer replaces an existing entry, so calling
        /// this a second time leaves every table as it was.
        /// </summary>
        public void initializeMaps()
        {
            // Each key here is a single bit, so one value can combine several of them: 5 is 1 + 4,
            // which this table names Printer and Server.
            this.mapAuthorizationFlags[1] = "Printer";
            this.mapAuthorizationFlags[2] = "Communication";
            this.mapAuthorizationFlags[4] = "Server";
            this.mapAuthorizationFlags[8] = "Accounts";
            // These keys are single bits as well. Among the bits up to 8388608, bits 4, 1024,
            // 16384 and 32768 have no entry. Example: 66048 is 65536 + 512, the bits named Do Not
            // Expire Password and Normal Account.
            this.mapFlags[1] = "ScriptA logon script executed. This value must be set for LAN Manager 2.0.";
            this.mapFlags[2] = "Account DisabledThe user's account is disabled.";
            this.mapFlags[8] = "Home Directory RequiredA home directory is required.";
            this.mapFlags[16] = "LockoutThe account is currently locked out. For NetUserSetInfo , this value can be cleared to unlock a previously locked account. This value cannot be used to lock a previously unlocked account.";
            this.mapFlags[32] = "Password Not RequiredNo password is required.";
            this.mapFlags[64] = "Password Cannot ChangeThe user cannot change the password.";
            this.mapFlags[128] = "Encrypted Test Password Allowed";
            this.mapFlags[256] = "Temp Duplicate AccountAn account for users whose primary account is in another domain. This account provides user access to this domain, but not to any domain that trusts this domain. The User Manager refers to this account type as a local user account.";
            this.mapFlags[512] = "Normal AccountDefault account type that represents a typical user.";
            this.mapFlags[2048] = "Interdomain Trust AccountA permit to a trust account for a domain that trusts other domains.";
            this.mapFlags[4096] = "Workstation Trust AccountA computer account for a Windows workstation or server that is a member of this domain.";
            this.mapFlags[8192] = "Server Trust AccountA computer account for a backup domain controller that is a member of this domain.";
            this.mapFlags[65536] = "Do Not Expire Password";
            this.mapFlags[131072] = "MNS Logon AccountMajority Node Set (MNS) logon account type that represents an MNS user.";
            this.mapFlags[262144] = "Smartcard Required";
            this.mapFlags[524288] = "Trusted for Delegation";
            this.mapFlags[1048576] = "Not Delegated";
            this.mapFlags[2097152] = "Use DES Key Only";
            this.mapFlags[4194304] = "Do Not Require Preauthorization";
            this.mapFlags[8388608] = "Password ExpiredIndicates that the password has expired. The following properties describe the account type. Only one value can be set: UF_NORMAL_ACCOUNT UF_TEMP_DUPLICATE_ACCOUNT UF_WORKSTATION_TRUST_ACCOUNT UF_SERVER_TRUST_ACCOUNT UF_INTERDOMAIN_TRUST_ACCOUNT";
            // Privileges holds one level, not a bit set, so its keys are the consecutive values 0
            // to 2 and are read through map2String rather than flags2String.
            this.mapPrivileges[0] = "Guest";
            this.mapPrivileges[1] = "User";
            this.mapPrivileges[2] = "Administrator";
            // Every name that ToList writes has an entry here under the same spelling, which
            // getComment relies on.
            this.mapComments["AccountExpires"] = "Account will expire. This value is calculated from the number of seconds elapsed since 00:00:00, January 1, 1970, and is set in this format: yyyymmddhhmmss.mmmmmm sutc. Example: 20521201000230.000000 000";
            this.mapComments["AuthorizationFlags"] = "Set of flags that specify the resources a user is authorized to use or modify.";
            this.mapComments["BadPasswordCount"] = "Number of times the user enters a bad password when logging on to a computer system running Windows. Example: 0";
            this.mapComments["Caption"] = "Short description of the CIM_Setting object.";
            this.mapComments["CodePage"] = "Code page for the user's language of choice. A code page is the character set used.";
            this.mapComments["Comment"] = "Comment or description for this logon profile.";
            this.mapComments["CountryCode"] = "Country/region code for the user's language of choice.";
            this.mapComments["Description"] = "Description of the CIM_Setting object.";
            this.mapComments["Flags"] = "The properties available to this network profile. Properties that can be set include:";
            this.mapComments["FullName"] = "Full name of the user belonging to the network login profile. This string can be empty if the user chooses not to associate a full name with a user name.";
            this.mapComments["HomeDirectory"] = "Path to the home directory of the user. This string may be empty if the user chooses not to specify a home directory. Example:\"\\HOMEDIR\"";
            this.mapComments["HomeDirectoryDrive"] = "Drive letter assigned to the user's home directory for log on purposes. Example: \"C:\"";
            this.mapComments["LastLogoff"] = "User last logged off the system. This value is calculated from the number of seconds elapsed since 00:00:00, January 1, 1970. A value of \" **************.******+*** \" means that the last logoff time is unknown. The format of this value is yyyymmddhhmmss.mmmmmm sutc. Example: 19521201000230.000000 000";
            this.mapComments["LastLogon"] = "User last logged on to the system. This value is calculated from the number of seconds elapsed since 00:00:00, January 1, 1970. The format of this value is yyyymmddhhmmss.mmmmmm sutc. Example: 19521201000230.000000 000";
            this.mapComments["LogonHours"] = "Times during the week when the user can log on. Each bit represents a unit of time specified by the UnitsPerWeek property. For instance, if the unit of time is hourly, the first bit (bit 0, word 0) is Sunday, 0:00 to 0:59, the second bit (bit 1, word 0) is Sunday, 1:00 to 1:59, and so on. If this member is set to NULL , then there is no time restriction. The time is set to GMT and must be adjusted for other time zones (for example, GMT minus 8 hours for PST).";
            this.mapComments["LogonServer"] = "Name of the server to which logon requests are sent. Server names should be preceded by two backslashes (\\\\). A server name with an asterisk (\\\\*) indicates that the logon request can be handled by any logon server. A null string indicates that requests are sent to the domain controller. Example: \"\\\\MyServer\"";
            this.mapComments["MaximumStorage"] = "Maximum amount of disk space available to the user. If MaximumStorage is set to USER_MAXSTORAGE_UNLIMITED, the user is allowed to use all of the available disk space. Example: 10000000 For more information about using uint64 values in scripts, see Scripting in WMI";
            this.mapComments["Name"] = "User account on a particular domain or computer. The number of characters in the name cannot exceed the value of UNLEN. Example: \"somedomain\\johndoe\"";
            this.mapComments["NumberOfLogons"] = "Number of successful times the user tried to log on to this account. A value of 0xFFFFFFFF indicates that the value is unknown. This property is maintained separately on each backup domain controller (BDC) in the domain. To get an accurate value, only the largest value from all BDCs should be used. Example: 4";
            this.mapComments["Parameters"] = "Space set aside for use by applications. This string can be null, or it can have any number of characters before the terminating null character. Microsoft products use this member to store user configuration information. Do not modify this information, because this value is specific to an application.";
            this.mapComments["PasswordAge"] = "Length of time a password has been in effect. This value is measured from the number of seconds elapsed since the password was last changed. Example: 00001201000230.000000 000";
            this.mapComments["PasswordExpires"] = "Date and time the password expires. The value is set in this format: yyyymmddhhmmss.mmmmmm sutc Example: 19521201000230.000000 000";
            this.mapComments["PrimaryGroupId"] = "Relative identifier (RID) of the Primary Global Group for this user. The identifier verifies the primary group to which the user's profile belongs.";
            this.mapComments["Privileges"] = "Level of privilege assigned to the usri3_name property.";
            this.mapComments["Profile"] = "Path to the user's profile. This value can be a null string, a local absolute path, or a UNC path. A user profile contains settings that are customizable for each user such as the desktop colors. Example: \"C:\\Winnt\"";
            this.mapComments["ScriptPath"] = "Directory path to the user's logon script. A logon script automatically executes a set of commands each time a user logs on to a system. Example: \"C:\\win\\profiles\\ThomasSteven\"";
            this.mapComments["SettingID"] = "Identifier by which the CIM_Setting object is known.";
            this.mapComments["UnitsPerWeek"] = "Number of time units the week is divided into. It is used with the LogonHours property to limit user access to the computer. Example: 168 (hours per week)";
            this.mapComments["UserComment"] = "User-defined comment or description for this profile.";
            this.mapComments["UserId"] = "RID of the user. The identifier verifies that the user exists and is unique to this domain.";
            this.mapComments["UserType"] = "Type of account to which the user has privileges. The values are: \"Normal Account\" \"Duplicate Account\" \"Workstation Trust Account\" \"Server Trust Account\" \"Interdomain Trust Account\" \"Unknown\"";
        }

        /// <summary>
        /// The three value tables are private and reached only through getMap; mapComments is read
        /// only by getComment.
        /// </summary>
        private Hashtable mapAuthorizationFlags = new Hashtable();

        private Hashtable mapFlags = new Hashtable();

        private Hashtable mapPrivileges = new Hashtable();

        private Hashtable mapComments = new Hashtable();

        public NetworkLoginProfile()
        {
            // The tables must be filled here, before getMap or getComment can be used on a new
            // instance.
            this.initializeMaps();
            // This name lacks the Win32_ prefix that getAllProperties passes to getInfo.
            this.win32ClassName = "NetworkLoginProfile";
        }

        public string AccountExpires()
        {
            // AccountExpires, LastLogoff, LastLogon and PasswordExpires are each read as WMI
            // datetimes before wmi2String formats them.
            return this.wmi2String(this.getAsDatetime("AccountExpires"));
        }

        public string AuthorizationFlags()
        {
            // The raw 32-bit value and the bit table go to flags2String together. getMap supplies
            // the table under the same name as the property.
            return this.flags2String(this.getAsUint32("AuthorizationFlags"), this.getMap("AuthorizationFlags"));
        }

        public string BadPasswordCount()
        {
            // Counters and identifiers such as this one are read as unsigned 32-bit numbers.
            return this.wmi2String(this.getAsUint32("BadPasswordCount"));
        }

        public string Caption()
        {
            return this.wmi2String(this.getAsString("Caption"));
        }

        public string CodePage()
        {
            return this.wmi2String(this.getAsUint32("CodePage"));
        }

        public string Comment()
        {
            return this.wmi2String(this.getAsString("Comment"));
        }

        public string CountryCode()
        {
            return this.wmi2String(this.getAsUint32("CountryCode"));
        }

        public string Description()
        {
            return this.wmi2String(this.getAsString("Description"));
        }

        public string Flags()
        {
            return this.flags2String(this.getAsUint32("Flags"), this.getMap("Flags"));
        }

        public string FullName()
        {
            return this.wmi2String(this.getAsString("FullName"));
        }

        public string HomeDirectory()
        {
            return this.wmi2String(this.getAsString("HomeDirectory"));
        }

        public string HomeDirectoryDrive()
        {
            return this.wmi2String(this.getAsString("HomeDirectoryDrive"));
        }

        public string LastLogoff()
        {
            return this.wmi2String(this.getAsDatetime("LastLogoff"));
        }

        public string LastLogon()
        {
            return this.wmi2String(this.getAsDatetime("LastLogon"));
        }

        public string LogonHours()
        {
            // LogonHours is read as text rather than as a number or a datetime, and only passes
            // through wmi2String.
            return this.wmi2String(this.getAsString("LogonHours"));
        }

        public string LogonServer()
        {
            return this.wmi2String(this.getAsString("LogonServer"));
        }

        public string MaximumStorage()
        {
            // This is the only property here read through getAsUint64.
            return this.wmi2String(this.getAsUint64("MaximumStorage"));
        }

        public string Name()
        {
            return this.wmi2String(this.getAsString("Name"));
        }

        public string NumberOfLogons()
        {
            // The 0xFFFFFFFF value that the help text calls unknown gets no special case here; it
            // goes to wmi2String like any other number.
            return this.wmi2String(this.getAsUint32("NumberOfLogons"));
        }

        public string Parameters()
        {
            return this.wmi2String(this.getAsString("Parameters"));
        }

        public string PasswordAge()
        {
            // PasswordAge holds an elapsed time, in the interval form "00001201000230.000000:000"
            // that its help text shows, so it is read as text and shown as a TimeSpan.
            string age = this.getAsString("PasswordAge");
            // When wmiHasErrorOnGet is set, the stored wmiErrorOnGet text is returned and no
            // conversion is tried. Otherwise "00001201000230.000000:000" converts to 1201 days, 0
            // hours, 2 minutes and 30 seconds, which TimeSpan.ToString writes as 1201.00:02:30. A
            // string that is not in the DMTF interval form makes ToTimeSpan throw.
            return this.wmiHasErrorOnGet ? this.wmiErrorOnGet : ManagementDateTimeConverter.ToTimeSpan(age).ToString();
        }

        public string PasswordExpires()
        {
            return this.wmi2String(this.getAsDatetime("PasswordExpires"));
        }

        public string PrimaryGroupId()
        {
            return this.wmi2String(this.getAsUint32("PrimaryGroupId"));
        }

        public string Privileges()
        {
            // map2String gets one uint32 level together with the Privileges table; a value of 2
            // matches the Administrator entry.
            return this.map2String(this.getAsUint32("Privileges"), this.getMap("Privileges"));
        }

        public string Profile()
        {
            return this.wmi2String(this.getAsString("Profile"));
        }

        public string ScriptPath()
        {
            return this.wmi2String(this.getAsString("ScriptPath"));
        }

        public string SettingID()
        {
            return this.wmi2String(this.getAsString("SettingID"));
        }

        public string UnitsPerWeek()
        {
            return this.wmi2String(this.getAsUint32("UnitsPerWeek"));
        }

        public string UserComment()
        {
            return this.wmi2String(this.getAsString("UserComment"));
        }

        public string UserId()
        {
            return this.wmi2String(this.getAsUint32("UserId"));
        }

        public string UserType()
        {
            // UserType arrives as text such as "Normal Account" and is not looked up in any table.
            return this.wmi2String(this.getAsString("UserType"));
        }

        public override Hashtable ToList()
        {
            // The table is cleared first so that no entry from an earlier call survives. The
            // method returns mapObjects itself, so a later call overwrites what an earlier caller
            // holds. A Hashtable keeps no insertion order, so the order of these calls does not
            // set the order of its entries.
            this.mapObjects.Clear();
            this.addToHashtable("AccountExpires", this.AccountExpires());
            this.addToHashtable("AuthorizationFlags", this.AuthorizationFlags());
            this.addToHashtable("BadPasswordCount", this.BadPasswordCount());
            this.addToHashtable("Caption", this.Caption());
            this.addToHashtable("CodePage", this.CodePage());
            this.addToHashtable("Comment", this.Comment());
            this.addToHashtable("CountryCode", this.CountryCode());
            this.addToHashtable("Description", this.Description());
            this.addToHashtable("Flags", this.Flags());
            this.addToHashtable("FullName", this.FullName());
            this.addToHashtable("HomeDirectory", this.HomeDirectory());
            this.addToHashtable("HomeDirectoryDrive", this.HomeDirectoryDrive());
            this.addToHashtable("LastLogoff", this.LastLogoff());
            this.addToHashtable("LastLogon", this.LastLogon());
            this.addToHashtable("LogonHours", this.LogonHours());
            this.addToHashtable("LogonServer", this.LogonServer());
            this.addToHashtable("MaximumStorage", this.MaximumStorage());
            this.addToHashtable("Name", this.Name());
            this.addToHashtable("NumberOfLogons", this.NumberOfLogons());
            this.addToHashtable("Parameters", this.Parameters());
            this.addToHashtable("PasswordAge", this.PasswordAge());
            this.addToHashtable("PasswordExpires", this.PasswordExpires());
            this.addToHashtable("PrimaryGroupId", this.PrimaryGroupId());
            this.addToHashtable("Privileges", this.Privileges());
            this.addToHashtable("Profile", this.Profile());
            this.addToHashtable("ScriptPath", this.ScriptPath());
            this.addToHashtable("SettingID", this.SettingID());
            this.addToHashtable("UnitsPerWeek", this.UnitsPerWeek());
            this.addToHashtable("UserComment", this.UserComment());
            this.addToHashtable("UserId", this.UserId());
            this.addToHashtable("UserType", this.UserType());
            return this.mapObjects;
        }

        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // Keys run L0, L1 and so on from the current count. Nothing here resets count, so
            // objects from a later query continue the same sequence.
            string key = $"L{this.count++}";
            this.addMoToMapLine(key, obj.NewObject);
        }
    }
}
