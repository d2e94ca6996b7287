using System.Collections;
using System.Management;

namespace WmiWin32Class
{
    /// <summary>
    /// Wraps Win32_BootConfiguration. It works like BIOS but has only plain string properties and
    /// no code tables.
    /// </summary>
    public class BootConfiguration : WMIBase
    {
        // obtém todas as informações deste objeto
        public override void getAllProperties(string sComputer)
        {
            // The class name is hard-coded here as well and must match the name set in the
            // constructor, less the prefix.
            getInfo("Win32_BootConfiguration", getHostAddresses(sComputer));
        }
        /// <summary>
        /// If the key has no entry, the lookup returns null and ToString throws.
        /// </summary>
        public override string getComment(string key)
        {
            return mapComments[key].ToString();
        }

        // inicializa os maps com os valores do MSDN
        // os valores de cada chave estão em:
        //      https://msdn.microsoft.com/en-us/library/aa394229(v=vs.85).aspx
        Hashtable mapComments = new Hashtable();

        /// <summary>
        /// The comments are filled before the class name is set, so getComment works as soon as the
        /// object exists.
        /// </summary>
        public BootConfiguration() : base()
        {
            initializeMaps();

            // o nome do objeto Win32 é o mesmo deste objeto, ou pode retirar o Win32_ para esta nova classe
            win32ClassName = "BootConfiguration";
        }
        /// <summary>
        /// Always null, because no property of this class has coded values.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            return null;
        }
        /// <summary>
        /// The keys must match the names used in ToList.
        /// </summary>
        public void initializeMaps()
        {
            // The doubled backslash is C# escaping, so the stored text reads C:\Windows.
            mapComments["BootDirectory"] = "Path to the system files required for booting the system. Example: \"C:\\Windows\"";
            mapComments["Caption"] = "Short description of the CIM_Setting object. This property is inherited from CIM_Setting";
            mapComments["ConfigurationPath"] = "Path to the configuration files. This value may be similar to the value in the BootDirectory property.";
            mapComments["Description"] = "Description of the CIM_Setting object. This property is inherited from CIM_Setting";
            mapComments["LastDrive"] = "Last drive letter to which a physical drive is assigned. Example: \"E:\"";
            mapComments["Name"] = "Name of the boot configuration. It is an identifier for the boot configuration.";
            mapComments["ScratchDirectory"] = "Directory where temporary files can reside during boot time.";
            mapComments["SettingID"] = "Identifier by which the CIM_Setting object is known. This property is inherited from CIM_Setting";
        }

        /// <summary>
        /// Path to the system files required for booting the system. Example: "C:\Windows"
        /// </summary>
        public string BootDirectory()
        {
            return wmi2String(getAsString("BootDirectory"));
        }

        /// <summary>
        /// Short description of the CIM_Setting object.
        /// </summary>
        public string Caption()
        {
            return wmi2String(getAsString("Caption"));
        }
        /// <summary>
        /// Path to the configuration files. This value may be similar to the value in the BootDirectory property.
        /// </summary>
        public string ConfigurationPath()
        {
            return wmi2String(getAsString("ConfigurationPath"));
        }

        /// <summary>
        /// Description of the CIM_Setting object.
        /// </summary>
        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }
        /// <summary>
        /// Last drive letter to which a physical drive is assigned. Example: "E:"
        /// </summary>
        public string LastDrive()
        {
            return wmi2String(getAsString("LastDrive"));
        }
        /// <summary>
        /// Name of the boot configuration. It is an identifier for the boot configuration.
        /// </summary>
        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }
        /// <summary>
        /// Directory where temporary files can reside during boot time.
        /// </summary>
        public string ScratchDirectory()
        {
            return wmi2String(getAsString("ScratchDirectory"));
        }
        /// <summary>
        /// Identifier by which the CIM_Setting object is known.
        /// </summary>
        public string SettingID()
        {
            return wmi2String(getAsString("SettingID"));
        }

        // retorna todas as propriedades deste objeto
        public override Hashtable ToList()
        {
            // The shared table is cleared first, so values from an earlier call do not stay
            // behind.
            mapObjects.Clear();

            addToHashtable("BootDirectory", BootDirectory());
            addToHashtable("Caption", Caption());
            addToHashtable("ConfigurationPath", ConfigurationPath());
            addToHashtable("Description", Description());
            addToHashtable("LastDrive", LastDrive());
            addToHashtable("Name", Name());
            addToHashtable("ScratchDirectory", ScratchDirectory());
            addToHashtable("SettingID", SettingID());

            // Returns the shared field and not a copy.
            return mapObjects;
        }

        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // Numbering goes on across events and is never reset here, so the keys run L0, L1 and
            // so on.
            string linha = string.Format("L{0}", count++);
            addMoToMapLine(linha, obj.NewObject);
        }
    }
}
