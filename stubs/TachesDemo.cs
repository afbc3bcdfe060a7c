// Two stand-in cron task types, as a plugin of the host would bring them: one with an options
// control, one without. The plugin manager loads them from this assembly ("Stubs").
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using PlugIns;
using RepGestionBase.Utilitaire.TacheCron;

namespace Stubs
{
    public class TacheMessage : PluginCronTache
    {
        public override string Name => "Envoi d'un message";
        public override string Category => "Communication";
        public override string Module => "MESSAGES";
        public override string VisualConfigObjectType => typeof(TacheMessageOptions).FullName;
    }

    public class TachePurge : PluginCronTache
    {
        public override string Name => "Purge des journaux";
        public override string Category => "Maintenance";
        public override string Module => "PURGE";
    }

    /// <summary>
    /// Les options de la tâche d'envoi d'un message : le message, obligatoire.
    /// </summary>
    public class TacheMessageOptions : UserControl, ICronConfControlPlus
    {
        public readonly TextBox Message = new TextBox { Dock = DockStyle.Top };
        public readonly Label Contexte = new Label { Dock = DockStyle.Top };

        public TacheMessageOptions()
        {
            Controls.Add(Message);
            Controls.Add(Contexte);
            Controls.Add(new Label { Text = "Message à envoyer :", Dock = DockStyle.Top });
        }

        public string NoProfil { get; private set; }
        public DateTime LastExecution { get; private set; }

        public void PostData(string NoProfil)
        {
            this.NoProfil = NoProfil;
            Contexte.Text = "Propriétaire : " + NoProfil;
        }

        public void SetLastExecution(DateTime LastExecution)
        {
            this.LastExecution = LastExecution;
        }

        public string SaveToString()
        {
            if (Message.Text.Trim() == "")
                return "";
            return new XElement("message", Message.Text).ToString();
        }

        public void LoadFromString(string Config)
        {
            Message.Text = Config == "" ? "" : XElement.Parse(Config).Value;
        }
    }
}
