using Valvodex.Properties;

namespace MyBaseForms
{
    /// <summary>
    /// The program's settings (Valvodex.Properties.Settings) under the name that the windows use:
    /// every instance reads and writes the one shared store, so a port saved in Configurações is
    /// the one that the next VNC connection reads.
    /// </summary>
    public class MySettings
    {
        /// <summary>
        /// Porta do servidor VNC (padrão 5900).
        /// </summary>
        public int Porta
        {
            get { return Settings.Default.Porta; }
            set { Settings.Default.Porta = value; }
        }

        public void Save()
        {
            Settings.Default.Save();
        }
    }
}
