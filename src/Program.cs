/*
 * Opens the settings dialog on the settings file named by the first argument (settings.xml when there
 * is none) and writes the settings back to that file when the dialog closes with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var path = args.Length > 0 ? args[0] : "settings.xml";
            var serializer = new XmlSerializer(typeof(AppSettings));
            var cfg = new AppSettings();
            if (File.Exists(path))
                using (var stream = File.OpenRead(path))
                    cfg = (AppSettings)serializer.Deserialize(stream);

            var session = new AppSession("LocantoComVe", "Locanto.com.ve", cfg);
            using (var form = new FrmLocantoComVeSetting(session))
            {
                if (form.ShowDialog() == DialogResult.OK)
                    using (var stream = File.Create(path))
                        serializer.Serialize(stream, session.Cfg);
            }
        }
    }
}
