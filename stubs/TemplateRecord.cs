// Stand-in of the host's record framework (TemplateRecord): a record control, its SQL side and the
// window that holds it with its Valider and Annuler buttons.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LienSGBDM.SGBDM;
using piu_Systeme.Utilitaire;
using RepGestionBase.Replication;

namespace TemplateRecord
{
    public abstract class RecordObjectControl : UserControl
    {
        protected string _Reference = "";
        protected bool _CreationMode = true;
        protected ToolTip vToolTip = new ToolTip();

        public delegate void DataWritedHandler(RecordObjectControl Source, DataWritedEventArgs Args);

        public class DataWritedEventArgs : EventArgs
        {
            public bool CloseWindow = true;
            public bool KeepInCreation = false;
        }

        public event DataWritedHandler DataWrited;
        public event EventHandler ContainerShown;

        public bool ParentResizable { get; set; }

        internal string Titre => _CreationMode ? GetTitleOnCreate() : GetTitleOnUpdate();

        protected internal virtual void PrepareData() { }
        protected internal virtual bool CheckData() { return true; }
        protected internal virtual string GetTitleOnCreate() { return ""; }
        protected internal virtual string GetTitleOnUpdate() { return ""; }
        public virtual RecordObjectContainer GetNewRecordWindow() { return new RecordObjectContainer(this); }
        protected internal abstract Instruction InstructionAdd();
        protected internal abstract Instruction InstructionUpdate(string reference);

        internal void OnContainerShown()
        {
            ContainerShown?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Écrit la fiche : un ajout en création, sinon une mise à jour de la référence.
        /// </summary>
        protected internal void ThreadLecture_TraitmentComplete(DesignProgress.Traitment t, Exception e, ref bool ExceptionHandled)
        {
            _Reference = Replicateur.Executer(_CreationMode ? InstructionAdd() : InstructionUpdate(_Reference));
            var Args = new DataWritedEventArgs();
            DataWrited?.Invoke(this, Args);
            if (!Args.KeepInCreation)
                _CreationMode = false;
            Form Fenetre = FindForm();
            if (Fenetre == null)
                return;
            if (Args.CloseWindow)
                Fenetre.Close();
            else
                Fenetre.Text = Titre;
        }
    }

    public abstract class RecordSQLObject : RecordObjectControl
    {
        public TableSchema TableSchema { get; } = new TableSchema();
        public string IdTable { get; set; }
        public string SqlSelect { get; set; }

        protected internal abstract string GetSQLTableName();
        protected internal virtual void ReceiptSQLData(string[] SqlDatas) { }
        protected internal abstract Instruction InstructionDelete(string reference, string Quarantaine);

        /// <summary>
        /// Ouvre la fiche de cette référence.
        /// </summary>
        public void OpenReference(string Reference)
        {
            _Reference = Reference;
            _CreationMode = false;
            var Parametres = new Dictionary<string, object> { { "@parameter", Reference } };
            var Lignes = LienBase.Lire("SELECT " + SqlSelect + " WHERE " + IdTable + " = @parameter", Parametres);
            if (Lignes.Count == 0)
                throw new Exception("La fiche n°" + Reference + " n'existe pas !");
            ReceiptSQLData(Lignes[0]);
        }

        public void DeleteReference(string Reference)
        {
            Replicateur.Executer(InstructionDelete(Reference, ""));
        }
    }

    public class RecordObjectContainer : Form
    {
        protected readonly RecordObjectControl Record;
        protected readonly FlowLayoutPanel Boutons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };

        public RecordObjectContainer(RecordObjectControl Record)
        {
            this.Record = Record;
            var Annuler = new Button { Text = "&Annuler", AutoSize = true };
            var Valider = new Button { Text = "&Valider", AutoSize = true };
            Valider.Click += (s, e) =>
            {
                Record.PrepareData();
                if (Record.CheckData())
                {
                    bool Handled = false;
                    Record.ThreadLecture_TraitmentComplete(null, null, ref Handled);
                }
            };
            Annuler.Click += (s, e) => Close();
            Boutons.Controls.Add(Annuler);
            Boutons.Controls.Add(Valider);
            CancelButton = Annuler;
            ClientSize = new Size(Record.Width, Record.Height + Valider.Height + 12);
            Controls.Add(Record);
            Controls.Add(Boutons);
            Record.Dock = DockStyle.Fill;
            FormBorderStyle = Record.ParentResizable ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
        }

        protected override void OnShown(EventArgs e)
        {
            Text = Record.Titre;
            base.OnShown(e);
            Record.OnContainerShown();
        }
    }
}
