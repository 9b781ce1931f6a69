// Stand-in for the AbSettingsKeeper library: named string entries kept in an XML file, so they
// survive a restart.
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace AbSettingsKeeper
{
    public class SettingsKeeper
    {
        private readonly string file;

        public SettingsKeeper(string file)
        {
            this.file = file;
        }

        /// <summary>The entry's value, or null when there is none.</summary>
        public string GetEntry(string key)
        {
            XElement entry = Load().Elements("entry").FirstOrDefault(e => (string)e.Attribute("key") == key);
            return entry == null ? null : entry.Value;
        }

        public void SetEntry(string key, string value)
        {
            XElement root = Load();
            root.Elements("entry").Where(e => (string)e.Attribute("key") == key).Remove();
            root.Add(new XElement("entry", new XAttribute("key", key), value));
            Save(root);
        }

        public void RemoveEntry(string key)
        {
            XElement root = Load();
            root.Elements("entry").Where(e => (string)e.Attribute("key") == key).Remove();
            Save(root);
        }

        private XElement Load()
        {
            return File.Exists(file) ? XElement.Load(file) : new XElement("settings");
        }

        private void Save(XElement root)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            root.Save(file);
        }
    }
}
