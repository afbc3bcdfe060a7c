using System.Windows.Forms;
using LoadResources;

namespace CronDesigner
{
    /// <summary>
    /// La fenêtre d'une tâche automatique, avec son bouton pour l'enregistrer et la tester.
    /// </summary>
    public class CronTabRecordContainer : TemplateRecord.RecordObjectContainer
    {
        public CronTabRecordContainer(CronTabRecord Record) : base(Record)
        {
            var Tester = new Button { Text = "Enregistrer et &tester".Translate(), AutoSize = true };
            Tester.Click += (s, e) => Record.SaveAndTest();
            Boutons.Controls.Add(Tester);
        }
    }
}
