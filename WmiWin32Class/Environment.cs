/*
 * Presents environment variable entries read through WMI as text, handing the WMI class name
 * Win32_Environment to getInfo. Only a description table is built, since none of the seven
 * properties is coded, and every accessor converts its value with wmi2String. ToList gathers them
 * under their property names, and MontaMapObjects stores each object passed to it under a
 * generated key.
 */
using System;
using System.Management;

using System.Collections;


namespace WmiWin32Class
{
	public class Environment : WMIBase //Base class
	{
        /// <summary>
        /// Passes the literal class name and getHostAddresses(sComputer) to getInfo; the accessors
        /// below read property names of that WMI class.
        /// </summary>
        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_Environment", getHostAddresses(sComputer));
        }

        /// <summary>
        /// Case-sensitive lookup in mapComments. Each of the seven names ToList uses has an entry;
        /// any other name makes ToString run on null and throw NullReferenceException.
        /// </summary>
        public override string getComment(string key)
        {
            return mapComments[key].ToString();
        }

        private Hashtable getMap(string typeWmi)
        {
            return null;
        }

        /// <summary>
        /// Only descriptions are set here. Because they are assigned, a repeat call rewrites the
        /// same seven entries.
        /// </summary>
        public void initializeMaps()
        {
            mapComments["Caption"] = "Short description of the object.";
            mapComments["Description"] = "Description of the object.";
            mapComments["InstallDate"] = "Object was installed. This property does not require a value to indicate that the object is installed.";
            mapComments["Name"] = "Character string that specifies the name of a Windows-based environment variable. By specifying the name of a variable that does not yet exist, an application creates a new environment variable. Example: \"Path\"";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
            mapComments["SystemVariable"] = "Indicates whether the variable is a system variable. A system variable is set by the operating system, and is independent from user environment settings.";
            mapComments["UserName"] = "Name of the owner of the environment setting. It is set to &lt;SYSTEM&gt; for settings that are specific to the Windows-based system (as opposed to a specific user) and &lt;DEFAULT&gt; for default user settings. Example: \"JSmith\"";
        }

        /// <summary>
        /// Created by its initializer before the constructor body calls initializeMaps.
        /// </summary>
        private Hashtable mapComments = new Hashtable();

        public Environment()
			: base() //Base class
		{
			initializeMaps() ;
			win32ClassName = "Environment" ;
		}

		public string Caption()
		{
			return wmi2String(getAsString("Caption"));
			
		}
		
		public string Description()
		{
			return wmi2String(getAsString("Description"));
			
		}
		
		/// <summary>
		/// InstallDate is the only date read. The other properties are strings, apart from the
		/// boolean SystemVariable.
		/// </summary>
		public string InstallDate()
		{
			return wmi2String(getAsDatetime("InstallDate"));
			
		}
		
		public string Name()
		{
			return wmi2String(getAsString("Name"));
			
		}
		
		public string Status()
		{
			return wmi2String(getAsString("Status"));
			
		}

		public string SystemVariable()
		{
			return wmi2String(getAsBoolean("SystemVariable"));
			
		}
		
		public string UserName()
		{
			return wmi2String(getAsString("UserName"));
			
		}

        /// <summary>
        /// Empties mapObjects and fills it again in alphabetical property order. The returned table
        /// is the field itself, so the next call also clears it for anyone still holding the
        /// earlier result.
        /// </summary>
        public override Hashtable ToList()
        {
            mapObjects.Clear();

            addToHashtable("Caption", Caption());
            addToHashtable("Description", Description());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("Name", Name());
            addToHashtable("Status", Status());
            addToHashtable("SystemVariable", SystemVariable());
            addToHashtable("UserName", UserName());

            return mapObjects;
        }
        /// <summary>
        /// The key is L plus count before the increment; for example, count 0 gives L0 and leaves
        /// count at 1, which keeps keys distinct across objects.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // Como a classe derivada vai entrar na coleção appDominio
            // e não vai ter o campo Key, esse codigo é necessário, para todas
            // as classes derivadas  
            string key = string.Format("L{0}", count++);
            addMoToMapLine(key, obj.NewObject); // Classe Base
        }

	}
}
