using System.ComponentModel.Design.Serialization;
using System.Xml.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using AbSettingsKeeper;
using TorviRix;


//DE-[src]: Kapselt die für das Programm nötigen Einstellungen.
//EN-[src]: Capsules settings for this programm. 

namespace AbAlarm
{
    //DE-[src]: Die von der abstrakten Basisklasse geerbten Funktionen sollen hier verwendet werden.
    //EN-[src]: Uses the functions inherited from the abstract base class.
    public class Settings : SettingsXMLBase
    {
        /// <summary>
        /// Starts as true, so the license prompt stays on until something sets it to false.
        /// </summary>
        private bool showPleaseLicense = true;

        #region Properties

        /// <summary>
        /// Read and write pass straight through to the field, with no checks on the value.
        /// </summary>
        public bool ShowPleaseLicense
        {
            get { return showPleaseLicense; }
            set { showPleaseLicense = value; }
        }

        #endregion
    }
}
