/*
 * Edits one scheduled task row of the crontab table in a Windows Forms record window. The form
 * state is mirrored into the working task _Tache in both directions. ReceiptSQLData copies a
 * loaded row into _Tache and ticks the six schedule lists to match. The list, radio and date
 * events rebuild the space-separated six-field ExecutionPlan through GetChoice or UpdateOneTime,
 * and ComputeNextTime then shows the next run time. Before a save, PrepareData copies names, flags
 * and selections into _Tache, and CheckData validates them and refreshes the plan. The save
 * instructions come from _Tache itself. The plugin's own options editor is created by reflection
 * when its tab is opened, and its configuration string goes back into _Tache.Config.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LoadResources;
using IOLicence;
using LienSGBDM.SGBDM; 
using LienSGBDM.UIs;

using VegaControl;
using PlugIns;

using piu_Systeme.Utilitaire;
using DesignProgress;
using Listes;
using AvForm;

namespace CronDesigner
{
    /// <summary>
    /// Record editor bound to the crontab table. All saved values flow through the single CronTache
    /// held in _Tache.
    /// </summary>
    public class CronTabRecord : TemplateRecord.RecordSQLObject
    {
        /// <summary>
        /// Set once the user edits the name box. From then on, choosing another task no longer
        /// replaces the name with the plugin's name.
        /// </summary>
        private bool _HaveNameModify = false;
        /// <summary>
        /// Raised while code writes the name box, so vTextBox1_TextChanged can tell those writes
        /// apart from user typing.
        /// </summary>
        private bool _AutoTextModify = false;
        /// <summary>
        /// Raised while ReceiptSQLData pushes a fixed date into the pickers. This makes
        /// UpdateOneTime ignore the change events those assignments fire, so the plan just loaded
        /// is not rebuilt halfway through.
        /// </summary>
        private bool _Setting = false;
        
        /// <summary>
        /// When true, the next loaded row becomes a new record: its reference is cleared, its name
        /// gets a "Copie de" prefix, and the update title falls back to the creation title.
        /// </summary>
        public bool DuplicateMode
        {
            get;
            set;
        }
        
        /// <summary>
        /// Same table name that InitializeComponent sets on TableSchema.
        /// </summary>
        protected override string GetSQLTableName()
        {
            return "crontab";
        }

        /// <summary>
        /// Retourne une nouvelle fenêtre pour utiliser la récord dans un contexte Modale ou Designer.
        /// </summary>
        public override TemplateRecord.RecordObjectContainer GetNewRecordWindow()
        {
            return new CronTabRecordContainer(this);
        }

        /// <summary>
        /// Adds every cron plugin that passes the current licence check, along with the current
        /// rights. GenListe runs once after all items are added. A plugin refused here cannot be
        /// selected later, so SelectTache throws for it.
        /// </summary>
        private void FillList(AvControl.Categoriseur Liste)
        {
            IOLicence.IOLicence Lic = Replicateur.CurrentLicence;
            IOLicence.Rights My = Replicateur.CurrentRights;

            foreach (PluginCronTache Plugin in PluginManager.DefaultManager.CronTasks)
            {
                if (Plugin.ControlLicence(Lic))
                    Liste.AddItem(My, Plugin);
            }
            Liste.GenListe();
        }

        /// <summary>
        /// Validation runs first; if CheckData fails, nothing is hooked and nothing is written.
        /// Otherwise a one-shot DataWrited handler is attached before the write, because the test
        /// run needs the reference produced by the save.
        /// </summary>
        public void SaveAndTest()
        {
            PrepareData();
            if (!CheckData())
                return;
            DataWrited += CronTabRecord_DataWrited;

            bool ret = false;
            ThreadLecture_TraitmentComplete(null, null, ref ret);
        }

        /// <summary>
        /// Runs after the save. It keeps the window open, leaves creation mode and copies the saved
        /// reference into the task. It then starts a background Traitment that asks the client API
        /// to run this task at once.
        /// </summary>
        private void CronTabRecord_DataWrited(TemplateRecord.RecordObjectControl Source, TemplateRecord.RecordObjectControl.DataWritedEventArgs Args)
        {
            Args.CloseWindow = false;
            Args.KeepInCreation = false;
            _Tache.NoTache = _Reference.ToString();
            // Unsubscribing here keeps the handler one-shot. Otherwise every later save from this
            // window would also launch a test run.
            DataWrited -= this.CronTabRecord_DataWrited;

            var TestTask = new DesignProgress.Traitment() { Title = "Test de la tâche".Translate() };
            TestTask.Stats.AddStep(new TemplateObjet.ProgressStep(
                "Lancement de la tâche...".Translate(),
                "La tâche CRON est programmée pour une exécution immédiate et va bientôt démarrer...".Translate(),
                false
                ));
            TestTask.TraitmentProc += (a, b) =>
            {
                // The reference is converted to a long inside the worker. A non-numeric reference
                // throws there, which arrives in TraitmentComplete as e and suppresses the success
                // alert.
                Replicateur.APIs.GetApi<piu_ClientApi.ClientApi.Core.ClientCore>().ServicePostRunCronTask(Convert.ToInt64(_Reference));
            };
            TestTask.TraitmentComplete += (DesignProgress.Traitment t, Exception e, ref bool ExceptionHandled) =>
            {
                // The alert appears only when the worker finished without an exception.
                // ExceptionHandled is left unchanged.
                if (e == null)
                    new AvForm.GeneralAlertWindow("", "La tâche a bien été programmée et va débuter dès que possible !".Translate(), Parametre.CurrentUser.Params.LocalComportement.AlertDurationSec);
            };
            TestTask.BeginExecute(this.FindForm());
        }


        /// <summary>
        /// Working copy of the task being edited. ReceiptSQLData replaces it with a fresh instance
        /// on each load, and InstructionAdd and InstructionUpdate read from it.
        /// </summary>
        private CronTache _Tache = new CronTache();

        /// <summary>
        /// The initial ticks describe minute 0, hour 0, and every day, month, year and weekday.
        /// They only become a plan once a list or radio change calls UpdateWithList, so
        /// ComputeNextTime here works on the default plan of the new CronTache.
        /// </summary>
        public CronTabRecord()
        {
            InitializeComponent();

            FillList(bListTasks);

            // Minutes are offered in steps of five (0, 5 … 55, twelve items), with only 0 ticked.
            // A stored minute such as 7 has no item, so SyncTab cannot show it.
            for (int i = 0; i < 60; i += 5)
            {
                BListViewItem item = new BListViewItem(new BListViewModule(i.ToString()));
                if (i == 0)
                    item.data[0].Check = CheckState.Checked;
                else
                    item.data[0].Check = CheckState.Unchecked;
                bListViewMin.Items.Add(item);
            }
            // Hours 0 to 23, twenty-four items, with only hour 0 ticked.
            for (int i = 0; i < 24; i++)
            {
                BListViewItem item = new BListViewItem(new BListViewModule(i.ToString()));
                if (i == 0)
                    item.data[0].Check = CheckState.Checked;
                else
                    item.data[0].Check = CheckState.Unchecked;
                bListViewHeures.Items.Add(item);
            }
            // Days of the month 1 to 31, all ticked.
            for (int i = 1; i <= 31; i++)
            {
                BListViewItem item = new BListViewItem(new BListViewModule(i.ToString()));
                item.data[0].Check = CheckState.Checked;
                bListViewJour.Items.Add(item);
            }
            // Eleven years, from the current year to ten years ahead, all ticked. A stored year
            // outside this window has no item to tick.
            for (int i = DateTime.Now.Year; i < DateTime.Now.Year + 11; i++)
            {
                BListViewItem item = new BListViewItem(new BListViewModule(i.ToString()));
                item.data[0].Check = CheckState.Checked;
                bListViewAnnees.Items.Add(item);
            }
            // Each weekday item has a display name first and its cron number last, with Sunday as
            // 0 listed at the end. SyncTab and GetChoice read the last cell, so the number, not
            // the list position, goes into the plan.
            bListViewJdS.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("lundi".Translate()), new BListViewModule(1) }));
            bListViewJdS.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("mardi".Translate()), new BListViewModule(2) }));
            bListViewJdS.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("mercredi".Translate()), new BListViewModule(3) }));
            bListViewJdS.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("jeudi".Translate()), new BListViewModule(4) }));
            bListViewJdS.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("vendredi".Translate()), new BListViewModule(5) }));
            bListViewJdS.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("samedi".Translate()), new BListViewModule(6) }));
            bListViewJdS.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("dimanche".Translate()), new BListViewModule(0) }));
            // Months carry their number 1 to 12 in the last cell, the same way as the weekdays.
            bListViewMois.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("janvier".Translate()), new BListViewModule(1) }));
            bListViewMois.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("février".Translate()), new BListViewModule(2) }));
            bListViewMois.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("mars".Translate()), new BListViewModule(3) }));
            bListViewMois.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("avril".Translate()), new BListViewModule(4) }));
            bListViewMois.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("mai".Translate()), new BListViewModule(5) }));
            bListViewMois.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("juin".Translate()), new BListViewModule(6) }));
            bListViewMois.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("juillet".Translate()), new BListViewModule(7) }));
            bListViewMois.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("août".Translate()), new BListViewModule(8) }));
            bListViewMois.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("septembre".Translate()), new BListViewModule(9) }));
            bListViewMois.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("octobre".Translate()), new BListViewModule(10) }));
            bListViewMois.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("novembre".Translate()), new BListViewModule(11) }));
            bListViewMois.Items.Add(new BListViewItem(new BListViewModule[] { new BListViewModule("décembre".Translate()), new BListViewModule(12) }));
            // With every month and weekday ticked, GetChoice turns each of these lists into "*".
            for (int i = 0; i < bListViewMois.Items.Count; i++)
                bListViewMois.Items[i].data[0].Check = CheckState.Checked;
            for (int i = 0; i < bListViewJdS.Items.Count; i++)
                bListViewJdS.Items[i].data[0].Check = CheckState.Checked;

            ComputeNextTime();

            // New tasks default to the current service as executor and the current user as owner.
            avRechFile1.Choix = Replicateur.CurrentService.NoReplicateur;
            avRechFile2.Choix = Replicateur.CurrentUser.No_Profil;

            // Regular-interval mode is the default. Only administrators may pick another owner.
            vRadioButton2.Checked = true;
            if (Replicateur.CurrentUser.ProfilToken != TokenKind.Administrator)
                avRechFile2.Enabled = false;

            // The recipient list is emptied and then seeded with the current user.
            iMailDestinataires1.SetDestinatairesList("");
            iMailDestinataires1.AddDestinataireWithNo(Replicateur.CurrentUser.No_Profil);

        }

        /// <summary>
        /// Permet de pré paramétrer la tâche CRON qui va être saisie. Attention : appeler cette fonction après avoir initialisé la fenêtre (par ShowModal() ou SetNewWindow()...).
        /// </summary>
        public void SetPreRecordedParams(PlugIns.PluginCronTache CronType, string XmlArgs)
        {
            // SelectTache throws when the identifier is not in the picker, for example a plugin
            // that FillList left out. The picker is then disabled so the preset task cannot be
            // swapped.
            SelectTache(CronType.GetUniqueIdentifier());
            _Tache.Config = XmlArgs;

            bListTasks.Enabled = false;
        }

        /// <summary>
        /// Computes the next run after the current time. A result whose year is 2000 or earlier is
        /// shown as "Jamais !". Plan changes call this, and so does timer1 every 30 000 ms, so the
        /// label keeps up with the clock.
        /// </summary>
        protected void ComputeNextTime()
        {
            DateTime d = _Tache.GetNextExecution(DateTime.Now);

            if (d.Year > 2000)
                vLabelNE.Text = LoadPack.StringFormat("{0} à {1}", new object[] { d.ToLongDateString(), d.ToShortTimeString() });
            else
                vLabelNE.Text = "Jamais !".Translate();
        }

        protected override string GetTitleOnCreate()
        {
            return "Nouvelle tâche automatique".Translate();
        }
        protected override string GetTitleOnUpdate()
        {
            // A duplicate is saved as a new row, so it shows the creation title.
            if (DuplicateMode)
                return GetTitleOnCreate();
            return "Modification d'une tâche automatique".Translate();
        }

        /// <summary>
        /// Selects the plugin by identifier. If SelectedEntry succeeds but SelectedItem is null,
        /// the entry still counts as found and PluginEntryName keeps its previous value. The tab
        /// state is refreshed either way.
        /// </summary>
        protected void SelectTache(string EntryName)
        {
            bool found = false;

            if (bListTasks.SelectedEntry(EntryName))
            {
                found = true;

                var v = bListTasks.SelectedItem;
                if (v != null)
                {
                    PluginCronTache tache = (PluginCronTache)v;
                    _Tache.PluginEntryName = tache.GetUniqueIdentifier();
                }
                UpdateTabState();
            }
            if (!found)
                throw new Exception("La tâche automatisée spécifiée est inconnue !".Translate());
        }
        /// <summary>
        /// Column indexes follow SqlSelect: 0 is owner, 1 is service, 2 is label, 3 to 8 are
        /// minutes, hours, day of month, month, year and weekday, 9 is plugin, 10 is config, 11 is
        /// options, 12 is recipients, and 13 to 15 are dates. For example, fields
        /// "0","8","*","*","*","*" give the plan "0 8 * * * *".
        /// </summary>
        protected override void ReceiptSQLData(String[] SqlDatas)
        {
            base.ReceiptSQLData(SqlDatas);

            _Tache = new CronTache();
            _Tache.NoTache = Convert.ToString(_Reference);

            _Tache.NoProfil = SqlDatas[0];
            _Tache.NoReplicateur = SqlDatas[1];
            _Tache.Libelle = SqlDatas[2];
            _Tache.ExecutionPlan = SqlDatas[3] + " " + SqlDatas[4] + " " + SqlDatas[5] + " " + SqlDatas[6] + " " + SqlDatas[7] + " " + SqlDatas[8];
            _Tache.PluginEntryName = SqlDatas[9];
            _Tache.Config = SqlDatas[10];
            _Tache.Flags = (CronTabOptions)Convert.ToInt32(SqlDatas[11]);
            _Tache.SendReportTo = SqlDatas[12];
            _Tache.LastExecution = Convert.ToDateTime(SqlDatas[13]);
            _Tache.NextExecution = Convert.ToDateTime(SqlDatas[14]);
            // The last error-free execution date is optional. A value Convert.ToDateTime rejects
            // leaves the property at its default without aborting the load.
            try
            {
                _Tache.LastExecutionWithoutError = Convert.ToDateTime(SqlDatas[15]);
            }
            catch { }

            if (DuplicateMode)
            {
                // Clearing both references and setting creation mode makes the following save
                // insert a new row instead of updating the source row.
                _Reference = ""; // Copie, donc il s'agit d'un nouveau.
                _Tache.NoTache = "";
                _Tache.Libelle = "Copie de " + _Tache.Libelle;
                _CreationMode = true;
            }

            avRechFile1.Choix = _Tache.NoReplicateur;
            avRechFile2.Choix = _Tache.NoProfil;

            // The handler is detached while the stored name is written, so the loaded name is not
            // flagged as a user edit.
            vTextBox1.TextChanged -= vTextBox1_TextChanged;
            vTextBox1.Text = _Tache.Libelle;
            vTextBox1.TextChanged += vTextBox1_TextChanged;

            // Each box shows one bit of the stored option flags. PrepareData writes the same seven
            // bits back.
            vCheckBoxSOE.Checked = (_Tache.Flags & CronTabOptions.SendReportIfError) > 0;
            vCheckBoxDebugMode.Checked = (_Tache.Flags & CronTabOptions.DebugMode) > 0;
            vCheckBoxWEB.Checked = (_Tache.Flags & CronTabOptions.OnScreenDisplayCurrentConnectedUser) > 0;
            vCheckBoxOSDProfil.Checked = (_Tache.Flags & CronTabOptions.OnScreenDisplayOwner) > 0;
            vCheckBoxOSDAll.Checked = (_Tache.Flags & CronTabOptions.OnScreenDisplayAll) > 0;
            vCheckBoxKill.Checked = (_Tache.Flags & CronTabOptions.DeleteIfNoMoreExecute) > 0;
            vCheckBoxInLate.Checked = (_Tache.Flags & CronTabOptions.CancelIfInLate) > 0;
            iMailDestinataires1.SetDestinatairesList(_Tache.SendReportTo);

            // Throws if the stored plugin is not in the picker, which stops the load before the
            // schedule lists are synced.
            SelectTache(_Tache.PluginEntryName);

            // Expects six space-separated fields, in the same order as the SyncTab calls below. A
            // plan with fewer parts throws IndexOutOfRangeException.
            string[] d = _Tache.ExecutionPlan.Split(' ');

            SyncTab(d[0], bListViewMin.Items);
            SyncTab(d[1], bListViewHeures.Items);
            SyncTab(d[2], bListViewJour.Items);
            SyncTab(d[3], bListViewMois.Items);
            SyncTab(d[4], bListViewAnnees.Items);
            SyncTab(d[5], bListViewJdS.Items);

            ComputeNextTime();
            // If the plan resolves to one fixed date, the form switches to one-time mode and shows
            // that date. A null result or any exception falls back to regular-interval mode.
            try
            {
                DateTime? dateFix = _Tache.GetExecutionPlan().GetFixedDate();
                if (dateFix != null)
                {
                    _Setting = true;
                    try
                    {
                        avDate1.Date = (DateTime)dateFix; vDateTimePicker1.Value = (DateTime)dateFix;
                        vRadioButton1.Checked = true;
                    }
                    finally
                    {
                        _Setting = false;
                    }
                }
                else
                    vRadioButton2.Checked = true;
            }
            catch { vRadioButton2.Checked = true; }
        }

        /// <summary>
        /// Ticks the items whose value appears in a comma-separated field; "*", blank or null ticks
        /// them all. For example, "0,30" on minutes ticks 0 and 30 and unticks the other ten.
        /// Non-numeric parts such as "1-5" make Convert.ToInt32 throw.
        /// </summary>
        private void SyncTab(string def, BListViewItemCollection collection)
        {
            int[] times;

            if (def != null && def != "*" && def.Trim() != "")
                times = Array.ConvertAll(def.Split(','), a => Convert.ToInt32(a));
            else
                times = null;

            for (int i = 0; i < collection.Count; i++)
            {
                // The value is taken from the last cell of the item. That is the label for the
                // numeric lists and the cron number for months and weekdays.
                collection[i].data[0].Check = (times == null || times.Contains(Convert.ToInt32(collection[i].data[collection[i].data.Length - 1].donnee))) ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// The plugin options tab is shown only when the plugin names a visual config type. Its
        /// controls are cleared here, so vTabControl1_SelectedIndexChanged builds a fresh editor
        /// the next time the tab opens.
        /// </summary>
        private void UpdateTabState()
        {
            this.SuspendLayout();
            try
            {
                tabPage2.Controls.Clear();
                if (_Tache.PluginInfos.VisualConfigObjectType != "")
                {
                    if (!vTabControl1.TabPages.Contains(tabPage2))
                        vTabControl1.TabPages.Add(tabPage2);
                }
                else
                {
                    vTabControl1.TabPages.Remove(tabPage2);
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        #region RecordSQLObject
        /// <summary>
        /// Adding and updating both return the task's own save instruction. The reference argument
        /// is not used here.
        /// </summary>
        protected override RepGestionBase.Replication.Instruction InstructionAdd()
        {
            return _Tache.InstructionSave();
        }
        protected override RepGestionBase.Replication.Instruction InstructionUpdate(string reference)
        {

            return _Tache.InstructionSave();
        }
        protected override RepGestionBase.Replication.Instruction InstructionDelete(string reference, string Quarantaine)
        {
            return CronTache.InstructionDelete(reference, Quarantaine);
        }

        /// <summary>
        /// Copies control state into _Tache. Each of the seven option bits is cleared and then set
        /// from its box, so other flag bits loaded from the row pass through unchanged.
        /// </summary>
        protected override void PrepareData()
        {
            base.PrepareData();

            _Tache.SendReportTo = iMailDestinataires1.GetDestinatairesList();

            _Tache.Flags &= ~CronTabOptions.SendReportIfError;
            if (vCheckBoxSOE.Checked)
                _Tache.Flags |= CronTabOptions.SendReportIfError;
            _Tache.Flags &= ~CronTabOptions.DebugMode;
            if (vCheckBoxDebugMode.Checked)
                _Tache.Flags |= CronTabOptions.DebugMode;
            _Tache.Flags &= ~CronTabOptions.OnScreenDisplayCurrentConnectedUser;
            if (vCheckBoxWEB.Checked)
                _Tache.Flags |= CronTabOptions.OnScreenDisplayCurrentConnectedUser;
            _Tache.Flags &= ~CronTabOptions.DeleteIfNoMoreExecute;
            if (vCheckBoxKill.Checked)
                _Tache.Flags |= CronTabOptions.DeleteIfNoMoreExecute;
            _Tache.Flags &= ~CronTabOptions.CancelIfInLate;
            if (vCheckBoxInLate.Checked)
                _Tache.Flags |= CronTabOptions.CancelIfInLate;
            _Tache.Flags &= ~CronTabOptions.OnScreenDisplayOwner;
            if (vCheckBoxOSDProfil.Checked)
                _Tache.Flags |= CronTabOptions.OnScreenDisplayOwner;
            _Tache.Flags &= ~CronTabOptions.OnScreenDisplayAll;
            if (vCheckBoxOSDAll.Checked)
                _Tache.Flags |= CronTabOptions.OnScreenDisplayAll;

            // The name is stored lower-cased and trimmed, so a name made only of spaces becomes
            // empty and fails the length check in CheckData.
            _Tache.Libelle = vTextBox1.Text.ToLower().Trim();

            _Tache.NoReplicateur = avRechFile1.Choix;
            // With no task selected, PluginEntryName keeps its previous value.
            var elm = bListTasks.SelectedItem;
            if (elm != null)
                _Tache.PluginEntryName = elm.Id;
            _Tache.NoProfil = avRechFile2.Choix;
        }

        /// <summary>
        /// Failures are collected so that every invalid field gets its hotspot. The exception is an
        /// empty plugin config string, which returns false at once and skips the remaining checks.
        /// The plan is also rebuilt from the active mode, so the saved plan matches what is on
        /// screen.
        /// </summary>
        protected override bool CheckData()
        {
            bool ret = base.CheckData();

            if (_Tache.Libelle.Length < 1)
            {
                ret = false;
                new VCtrlHotSpot(vTextBox1, 150994945);
            }
            if (!avRechFile1.CheckMustExist(true))
                ret = false;
            if (!avRechFile2.CheckMustExist(true))
                ret = false;
            
            if (tabPage2.Controls.Count > 0)
            {
                // When an editor has been built, it is the first control of tabPage2, and its
                // serialised text becomes the task config.
                _Tache.Config = ((RepGestionBase.Utilitaire.TacheCron.ICronConfControl)tabPage2.Controls[0]).SaveToString();
                if (_Tache.Config == "")
                    return false;
            }

            if (bListTasks.SelectedItem == null)
            {
                ret = false;
                new VCtrlHotSpot(bListTasks, 150994945);
            }

            // Rebuilds ExecutionPlan from whichever mode is checked, just before the save.
            if (vRadioButton1.Checked)
                UpdateOneTime();
            else
                UpdateWithList();

            return ret;
        }
        
        

        #endregion

        /// <summary>
        /// Choosing a task records its identifier, fills the name with the plugin name unless the
        /// user typed one, and refreshes the options tab. Clearing the choice removes that tab and
        /// empties a name the user never edited.
        /// </summary>
        private void bListTasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            var value = bListTasks.SelectedItem;
            if (value != null)
            {
                PluginCronTache tache = (PluginCronTache)value;
                _Tache.PluginEntryName = tache.GetUniqueIdentifier();

                if (!_HaveNameModify)
                {
                    try
                    {
                        _AutoTextModify = true;
                        vTextBox1.Text = tache.Name;
                    }
                    finally
                    {
                        _AutoTextModify = false;
                    }
                }

                UpdateTabState();
            }
            else
            {
                try
                {
                    vTabControl1.TabPages.Remove(tabPage2);

                    _AutoTextModify = true;
                    if (!_HaveNameModify)
                        vTextBox1.Text = "";
                }
                finally
                {
                    _AutoTextModify = false;
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            ComputeNextTime();
        }

        /// <summary>
        /// Builds one cron field from the ticked items. All ticked or none ticked both give "*".
        /// Otherwise the values are joined with a leading comma that Substring removes. For
        /// example, minutes 0 and 30 ticked gives ",0,30", which becomes "0,30".
        /// </summary>
        protected string GetChoice(BListViewItemCollection Collection)
        {
            int count = 0;
            int total = 0;
            string ret = "";
            foreach (BListViewItem item in Collection)
            {
                ++total;
                if (item.data[0].Check == CheckState.Checked)
                {
                    ++count;
                    ret += "," + Convert.ToString(item.data[item.data.Length - 1].donnee);
                }
            }
            if (total == count || count < 1)
                return "*";
            return ret.Substring(1);
        }

        /// <summary>
        /// All six schedule lists are wired to this one handler in InitializeComponent.
        /// </summary>
        private void bListViewMin_EvCheckBoxChange(object sender, EventArgsCheckBox e)
        {
            UpdateWithList();
        }

        /// <summary>
        /// Both radio handlers do the same work, since a switch fires CheckedChanged on both
        /// buttons. The plan is rebuilt from the mode now checked.
        /// </summary>
        private void vRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGrise();

            if (vRadioButton1.Checked)
                UpdateOneTime();
            else
                UpdateWithList();
        }

        private void vRadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGrise();

            if (vRadioButton1.Checked)
                UpdateOneTime();
            else
                UpdateWithList();
        }

        /// <summary>
        /// Everything is disabled first, then only the inputs for the current mode are enabled: the
        /// date and time pickers for one-time runs, or the six lists for regular intervals.
        /// </summary>
        private void UpdateGrise()
        {
            this.SuspendLayout();
            try
            {
                avDate1.Enabled = false;
                vDateTimePicker1.Enabled = false;
                bListViewAnnees.Enabled = false;
                bListViewMois.Enabled = false;
                bListViewJour.Enabled = false;
                bListViewJdS.Enabled = false;
                bListViewHeures.Enabled = false;
                bListViewMin.Enabled = false;

                if (vRadioButton1.Checked)
                {
                    avDate1.Enabled = true;
                    vDateTimePicker1.Enabled = true;
                }
                else
                {
                    bListViewAnnees.Enabled = true;
                    bListViewMois.Enabled = true;
                    bListViewJour.Enabled = true;
                    bListViewJdS.Enabled = true;
                    bListViewHeures.Enabled = true;
                    bListViewMin.Enabled = true;
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        private void CronTabRecord_ContainerShown(object sender, EventArgs e)
        {
            if (!DesignMode)
                vTextBox1.Focus();
        }

        /// <summary>
        /// Field order is minute, hour, day, month, year and weekday, the same order as SqlSelect
        /// and ReceiptSQLData. For example, minute 0 and hour 8 ticked with all other lists fully
        /// ticked gives "0 8 * * * *".
        /// </summary>
        private void UpdateWithList()
        {
            _Tache.ExecutionPlan = GetChoice(bListViewMin.Items) + " " + GetChoice(bListViewHeures.Items) + " " + GetChoice(bListViewJour.Items) + " " + GetChoice(bListViewMois.Items) + " " + GetChoice(bListViewAnnees.Items) + " " + GetChoice(bListViewJdS.Items);
            ComputeNextTime();
        }

        /// <summary>
        /// A one-time plan takes the minute and hour from the time picker and the day, month and
        /// year from the date control, with weekday "*". For example, time 14:30 on day 5 of month
        /// 3 gives "30 14 5 3 &lt;year&gt; *".
        /// </summary>
        private void UpdateOneTime()
        {
            if (!_Setting)
            {
                _Tache.ExecutionPlan = vDateTimePicker1.Value.Minute.ToString() + " " + vDateTimePicker1.Value.Hour.ToString() + " " + avDate1.Date.Day.ToString() + " " + avDate1.Date.Month.ToString() + " " + avDate1.Date.Year.ToString() + " *";
                ComputeNextTime();
            }
        }

        

        /// <summary>
        /// Both Validated and DataChanged on either picker rebuild the one-time plan. The _Setting
        /// guard in UpdateOneTime covers these during a load.
        /// </summary>
        private void vDateTimePicker1_Validated(object sender, EventArgs e)
        {
            UpdateOneTime();
        }

        private void avDate1_Validated(object sender, EventArgs e)
        {
            UpdateOneTime();
        }

        private void avDate1_DataChanged(object sender, EventArgs e)
        {
            UpdateOneTime();
        }

        private void vDateTimePicker1_DataChanged(object sender, EventArgs e)
        {
            UpdateOneTime();
        }

        /// <summary>
        /// Any change not made by code marks the name as chosen by the user.
        /// </summary>
        private void vTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (!_AutoTextModify)
                _HaveNameModify = true;
        }

        /// <summary>
        /// Opening the options tab builds the plugin editor. The type name is tried against the
        /// calling assembly, then the executing assembly, then Type.GetType, and finally the plugin
        /// manager. Leaving the tab saves the editor's string. Each tab switch ends with
        /// PrepareData.
        /// </summary>
        private void vTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vTabControl1.SelectedTab == tabPage2)
            {
                this.tabPage2.SuspendLayout();
                try
                {
                    tabPage2.Controls.Clear();
                    
                    string classname = _Tache.PluginInfos.VisualConfigObjectType;

                    var instance = (RepGestionBase.Utilitaire.TacheCron.ICronConfControl)Assembly.GetCallingAssembly().CreateInstance(classname);
                    if (instance == null)
                        instance = (RepGestionBase.Utilitaire.TacheCron.ICronConfControl)Assembly.GetExecutingAssembly().CreateInstance(classname);

                    if (instance == null)
                    {
                        var t = Type.GetType(classname);
                        if (t != null)
                            instance = (RepGestionBase.Utilitaire.TacheCron.ICronConfControl)Activator.CreateInstance(t);
                    }
                    if (instance == null)
                        instance = (RepGestionBase.Utilitaire.TacheCron.ICronConfControl)PluginManager.DefaultManager.CreateInstance(classname.Split(new char[] { '.' }, 2)[0], classname);

                    if (instance != null && instance is Control)
                    {
                        // The owner is passed in before the stored config is loaded. An editor
                        // that is not a Control is never added, so the tab stays empty.
                        instance.PostData(avRechFile2.Choix);
                        Control tmp = (Control)instance;
                        tabPage2.Controls.Add(tmp);

                        // A declared minimum size turns on scrolling with that minimum area, so a
                        // docked editor larger than the tab can still be reached.
                        if (tmp.MinimumSize.Height > 0 || tmp.MinimumSize.Width > 0)
                        {
                            tabPage2.AutoScroll = true;
                            tabPage2.AutoScrollMinSize = new System.Drawing.Size(tmp.MinimumSize.Width, tmp.MinimumSize.Height);
                            tabPage2.AutoScrollMargin = new System.Drawing.Size(0, 5);
                        }
                        else
                            tabPage2.AutoScroll = false;

                        tmp.Dock = DockStyle.Fill;

                        // Editors implementing the extended interface also receive the last
                        // error-free execution date before their config is loaded.
                        if (instance is RepGestionBase.Utilitaire.TacheCron.ICronConfControlPlus)
                            ((RepGestionBase.Utilitaire.TacheCron.ICronConfControlPlus)instance).SetLastExecution(_Tache.LastExecutionWithoutError);
                        instance.LoadFromString(_Tache.Config);
                    }
                }
                finally
                {
                    tabPage2.ResumeLayout();
                }
            }
            else if (tabPage2.Controls.Count > 0)
                _Tache.Config = ((RepGestionBase.Utilitaire.TacheCron.ICronConfControl)tabPage2.Controls[0]).SaveToString();

            PrepareData();
            _Tache.InstructionSave();
        }

        private void CronTabRecord_Load(object sender, EventArgs e)
        {
            // Setting Dock to None and then back to Fill forces a new layout pass against the
            // current container.
            this.BringToFront();
            this.Dock = DockStyle.None;
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Container for designer components; timer1 is created inside it, so Dispose releases the
        /// timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private VegaControl.VTabControl vTabControl1;
        private VegaControl.VTabPage tabPage1;
        private VegaControl.VTabPage tabPage2;
        private AvControl.Categoriseur bListTasks;
        private Listes.BListView bListViewMin;
        private Listes.BColumnHeader bColumnHeader1;
        private Listes.BListView bListViewMois;
        private Listes.BListView bListViewHeures;
        private Listes.BListView bListViewAnnees;
        private Listes.BListView bListViewJdS;
        private Listes.BListView bListViewJour;
        private Listes.BColumnHeader bColumnHeader2;
        private Listes.BColumnHeader bColumnHeader3;
        private Listes.BColumnHeader bColumnHeader5;
        private Listes.BColumnHeader bColumnHeader6;
        private Listes.BColumnHeader bColumnHeader4;
        private VegaControl.VLabel vLabelNE;
        private VegaControl.VLabel vLabel1;
        private System.Windows.Forms.Timer timer1;
        private VegaControl.VGroupBox vGroupBox2;
        private VegaControl.VLabel vLabel4;
        private VegaControl.VLabel vLabel3;
        private AvTextBox.AvRechFile avRechFile1;
        private LienSGBDM.UIs.SchemaTextBox vTextBox1;
        private VegaControl.VCheckBox vCheckBoxWEB;
        private VegaControl.VCheckBox vCheckBoxSOE;
        private VegaControl.VLabel vLabel5;
        private AvTextBox.AvRechFile avRechFile2;
        private VegaControl.VCheckBox vCheckBoxKill;
        private AvForm.AvDate avDate1;
        private VegaControl.VRadioButton vRadioButton2;
        private VegaControl.VRadioButton vRadioButton1;
        private VegaControl.VDateTimePicker vDateTimePicker1;
        private Listes.BColumnHeader bColumnHeader7;
        private VegaControl.VCheckBox vCheckBoxOSDProfil;
        private VegaControl.VCheckBox vCheckBoxOSDAll;
        private VegaControl.VCheckBox vCheckBoxInLate;
        private VegaControl.VSplitContainer vSplitContainer1;
        private VegaControl.VTabControl vTabControl2;
        private VegaControl.VTabPage tabPage3;
        private VegaControl.VTabPage tabPage4;
        private AvControl.IMailDestinataires iMailDestinataires1;
        private VegaControl.VTabPage vTabPage1;
        private VegaControl.VLabel vLabel2;
        private VegaControl.VCheckBox vCheckBoxDebugMode;
        private VegaControl.VPanel vPanel1;

        /// <summary>
        /// Releases the designer container when disposing, then lets the base class release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It sets the column list and order in SqlSelect that
        /// ReceiptSQLData indexes into, a 30 000 ms timer1 that refreshes the next-run label, and
        /// one shared check handler for all six schedule lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bColumnHeader1 = new Listes.BColumnHeader();
            this.bListViewMin = new Listes.BListView();
            this.bColumnHeader5 = new Listes.BColumnHeader();
            this.bListViewMois = new Listes.BListView();
            this.bColumnHeader2 = new Listes.BColumnHeader();
            this.bListViewHeures = new Listes.BListView();
            this.bColumnHeader6 = new Listes.BColumnHeader();
            this.bListViewAnnees = new Listes.BListView();
            this.bColumnHeader3 = new Listes.BColumnHeader();
            this.bListViewJdS = new Listes.BListView();
            this.bColumnHeader4 = new Listes.BColumnHeader();
            this.bListViewJour = new Listes.BListView();
            this.vTabControl1 = new VegaControl.VTabControl();
            this.tabPage1 = new VegaControl.VTabPage();
            this.vSplitContainer1 = new VegaControl.VSplitContainer();
            this.vGroupBox2 = new VegaControl.VGroupBox();
            this.bListTasks = new AvControl.Categoriseur();
            this.vTextBox1 = new LienSGBDM.UIs.SchemaTextBox();
            this.vLabel3 = new VegaControl.VLabel();
            this.vTabControl2 = new VegaControl.VTabControl();
            this.tabPage3 = new VegaControl.VTabPage();
            this.vRadioButton2 = new VegaControl.VRadioButton();
            this.vDateTimePicker1 = new VegaControl.VDateTimePicker();
            this.vLabelNE = new VegaControl.VLabel();
            this.vRadioButton1 = new VegaControl.VRadioButton();
            this.vLabel1 = new VegaControl.VLabel();
            this.avDate1 = new AvForm.AvDate();
            this.tabPage4 = new VegaControl.VTabPage();
            this.vCheckBoxInLate = new VegaControl.VCheckBox();
            this.vLabel4 = new VegaControl.VLabel();
            this.vCheckBoxOSDProfil = new VegaControl.VCheckBox();
            this.avRechFile1 = new AvTextBox.AvRechFile();
            this.vCheckBoxOSDAll = new VegaControl.VCheckBox();
            this.vLabel5 = new VegaControl.VLabel();
            this.vCheckBoxKill = new VegaControl.VCheckBox();
            this.avRechFile2 = new AvTextBox.AvRechFile();
            this.vCheckBoxWEB = new VegaControl.VCheckBox();
            this.vTabPage1 = new VegaControl.VTabPage();
            this.vPanel1 = new VegaControl.VPanel();
            this.vLabel2 = new VegaControl.VLabel();
            this.vCheckBoxSOE = new VegaControl.VCheckBox();
            this.vCheckBoxDebugMode = new VegaControl.VCheckBox();
            this.iMailDestinataires1 = new AvControl.IMailDestinataires();
            this.tabPage2 = new VegaControl.VTabPage();
            this.bColumnHeader7 = new Listes.BColumnHeader();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.vTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vSplitContainer1)).BeginInit();
            this.vSplitContainer1.Panel1.SuspendLayout();
            this.vSplitContainer1.Panel2.SuspendLayout();
            this.vSplitContainer1.SuspendLayout();
            this.vGroupBox2.SuspendLayout();
            this.vTabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.vTabPage1.SuspendLayout();
            this.vPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableSchema
            // 
            this.TableSchema.Table = "crontab";
            // 
            // bColumnHeader1
            // 
            this.bColumnHeader1.CheckBox = true;
            this.bColumnHeader1.ColFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader1.ColForeColor = System.Drawing.Color.Black;
            this.bColumnHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bColumnHeader1.IconPackImg = null;
            this.bColumnHeader1.ListView = this.bListViewMin;
            this.bColumnHeader1.MargeColumn = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.bColumnHeader1.SFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader1.Text = "Minutes";
            this.bColumnHeader1.Width = 67;
            // 
            // bListViewMin
            // 
            this.bListViewMin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.bListViewMin.BackColor_ligne1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.bListViewMin.BackColor_ligne2 = System.Drawing.SystemColors.Window;
            this.bListViewMin.ColorDisable = System.Drawing.SystemColors.GrayText;
            this.bListViewMin.ColorFondTotal = System.Drawing.SystemColors.Window;
            this.bListViewMin.ColorGrille = System.Drawing.Color.LightGray;
            this.bListViewMin.ColorPreSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.bListViewMin.ColorSelectContour = System.Drawing.SystemColors.Highlight;
            this.bListViewMin.ColorSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(208)))), ((int)(((byte)(246)))));
            this.bListViewMin.ColorTotal = System.Drawing.SystemColors.WindowText;
            this.bListViewMin.Columns.AddRange(new Listes.BColumnHeader[] {
            this.bColumnHeader1});
            this.bListViewMin.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
            this.bListViewMin.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
            this.bListViewMin.isRGPD = false;
            this.bListViewMin.Location = new System.Drawing.Point(35, 89);
            this.bListViewMin.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bListViewMin.Metro = false;
            this.bListViewMin.Name = "bListViewMin";
            this.bListViewMin.Size = new System.Drawing.Size(103, 161);
            this.bListViewMin.TabIndex = 6;
            this.bListViewMin.TailleHeader = 20;
            this.bListViewMin.Tailleligne = 18;
            this.bListViewMin.TailleSupHeader = 20;
            this.bListViewMin.Text = "bListView1";
            this.bListViewMin.TreeColumn = null;
            this.bListViewMin.EvCheckBoxChange += new System.EventHandler<Listes.EventArgsCheckBox>(this.bListViewMin_EvCheckBoxChange);
            // 
            // bColumnHeader5
            // 
            this.bColumnHeader5.CheckBox = true;
            this.bColumnHeader5.ColFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader5.ColForeColor = System.Drawing.Color.Black;
            this.bColumnHeader5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bColumnHeader5.IconPackImg = null;
            this.bColumnHeader5.ListView = this.bListViewMois;
            this.bColumnHeader5.MargeColumn = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.bColumnHeader5.SFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader5.Text = "Mois";
            this.bColumnHeader5.Width = 120;
            // 
            // bListViewMois
            // 
            this.bListViewMois.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.bListViewMois.BackColor_ligne1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.bListViewMois.BackColor_ligne2 = System.Drawing.SystemColors.Window;
            this.bListViewMois.ColorDisable = System.Drawing.SystemColors.GrayText;
            this.bListViewMois.ColorFondTotal = System.Drawing.SystemColors.Window;
            this.bListViewMois.ColorGrille = System.Drawing.Color.LightGray;
            this.bListViewMois.ColorPreSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.bListViewMois.ColorSelectContour = System.Drawing.SystemColors.Highlight;
            this.bListViewMois.ColorSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(208)))), ((int)(((byte)(246)))));
            this.bListViewMois.ColorTotal = System.Drawing.SystemColors.WindowText;
            this.bListViewMois.Columns.AddRange(new Listes.BColumnHeader[] {
            this.bColumnHeader5});
            this.bListViewMois.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
            this.bListViewMois.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
            this.bListViewMois.isRGPD = false;
            this.bListViewMois.Location = new System.Drawing.Point(507, 89);
            this.bListViewMois.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bListViewMois.Metro = false;
            this.bListViewMois.Name = "bListViewMois";
            this.bListViewMois.Size = new System.Drawing.Size(137, 161);
            this.bListViewMois.TabIndex = 10;
            this.bListViewMois.TailleHeader = 20;
            this.bListViewMois.Tailleligne = 18;
            this.bListViewMois.TailleSupHeader = 20;
            this.bListViewMois.Text = "bListViewMois";
            this.bListViewMois.TreeColumn = null;
            this.bListViewMois.EvCheckBoxChange += new System.EventHandler<Listes.EventArgsCheckBox>(this.bListViewMin_EvCheckBoxChange);
            // 
            // bColumnHeader2
            // 
            this.bColumnHeader2.CheckBox = true;
            this.bColumnHeader2.ColFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader2.ColForeColor = System.Drawing.Color.Black;
            this.bColumnHeader2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bColumnHeader2.IconPackImg = null;
            this.bColumnHeader2.ListView = this.bListViewHeures;
            this.bColumnHeader2.MargeColumn = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.bColumnHeader2.SFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader2.Text = "Heures";
            this.bColumnHeader2.Width = 67;
            // 
            // bListViewHeures
            // 
            this.bListViewHeures.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.bListViewHeures.BackColor_ligne1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.bListViewHeures.BackColor_ligne2 = System.Drawing.SystemColors.Window;
            this.bListViewHeures.ColorDisable = System.Drawing.SystemColors.GrayText;
            this.bListViewHeures.ColorFondTotal = System.Drawing.SystemColors.Window;
            this.bListViewHeures.ColorGrille = System.Drawing.Color.LightGray;
            this.bListViewHeures.ColorPreSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.bListViewHeures.ColorSelectContour = System.Drawing.SystemColors.Highlight;
            this.bListViewHeures.ColorSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(208)))), ((int)(((byte)(246)))));
            this.bListViewHeures.ColorTotal = System.Drawing.SystemColors.WindowText;
            this.bListViewHeures.Columns.AddRange(new Listes.BColumnHeader[] {
            this.bColumnHeader2});
            this.bListViewHeures.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
            this.bListViewHeures.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
            this.bListViewHeures.isRGPD = false;
            this.bListViewHeures.Location = new System.Drawing.Point(145, 89);
            this.bListViewHeures.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bListViewHeures.Metro = false;
            this.bListViewHeures.Name = "bListViewHeures";
            this.bListViewHeures.Size = new System.Drawing.Size(99, 161);
            this.bListViewHeures.TabIndex = 7;
            this.bListViewHeures.TailleHeader = 20;
            this.bListViewHeures.Tailleligne = 18;
            this.bListViewHeures.TailleSupHeader = 20;
            this.bListViewHeures.Text = "bListViewHeures";
            this.bListViewHeures.TreeColumn = null;
            this.bListViewHeures.EvCheckBoxChange += new System.EventHandler<Listes.EventArgsCheckBox>(this.bListViewMin_EvCheckBoxChange);
            // 
            // bColumnHeader6
            // 
            this.bColumnHeader6.CheckBox = true;
            this.bColumnHeader6.ColFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader6.ColForeColor = System.Drawing.Color.Black;
            this.bColumnHeader6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bColumnHeader6.IconPackImg = null;
            this.bColumnHeader6.ListView = this.bListViewAnnees;
            this.bColumnHeader6.MargeColumn = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.bColumnHeader6.SFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader6.Text = "Années";
            this.bColumnHeader6.Width = 93;
            // 
            // bListViewAnnees
            // 
            this.bListViewAnnees.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.bListViewAnnees.BackColor_ligne1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.bListViewAnnees.BackColor_ligne2 = System.Drawing.SystemColors.Window;
            this.bListViewAnnees.ColorDisable = System.Drawing.SystemColors.GrayText;
            this.bListViewAnnees.ColorFondTotal = System.Drawing.SystemColors.Window;
            this.bListViewAnnees.ColorGrille = System.Drawing.Color.LightGray;
            this.bListViewAnnees.ColorPreSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.bListViewAnnees.ColorSelectContour = System.Drawing.SystemColors.Highlight;
            this.bListViewAnnees.ColorSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(208)))), ((int)(((byte)(246)))));
            this.bListViewAnnees.ColorTotal = System.Drawing.SystemColors.WindowText;
            this.bListViewAnnees.Columns.AddRange(new Listes.BColumnHeader[] {
            this.bColumnHeader6});
            this.bListViewAnnees.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
            this.bListViewAnnees.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
            this.bListViewAnnees.isRGPD = false;
            this.bListViewAnnees.Location = new System.Drawing.Point(652, 89);
            this.bListViewAnnees.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bListViewAnnees.Metro = false;
            this.bListViewAnnees.Name = "bListViewAnnees";
            this.bListViewAnnees.Size = new System.Drawing.Size(121, 161);
            this.bListViewAnnees.TabIndex = 11;
            this.bListViewAnnees.TailleHeader = 20;
            this.bListViewAnnees.Tailleligne = 18;
            this.bListViewAnnees.TailleSupHeader = 20;
            this.bListViewAnnees.Text = "bListView2";
            this.bListViewAnnees.TreeColumn = null;
            this.bListViewAnnees.EvCheckBoxChange += new System.EventHandler<Listes.EventArgsCheckBox>(this.bListViewMin_EvCheckBoxChange);
            // 
            // bColumnHeader3
            // 
            this.bColumnHeader3.CheckBox = true;
            this.bColumnHeader3.ColFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader3.ColForeColor = System.Drawing.Color.Black;
            this.bColumnHeader3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bColumnHeader3.IconPackImg = null;
            this.bColumnHeader3.ListView = this.bListViewJdS;
            this.bColumnHeader3.MargeColumn = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.bColumnHeader3.SFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader3.Text = "Jours de la semaine";
            this.bColumnHeader3.Width = 120;
            // 
            // bListViewJdS
            // 
            this.bListViewJdS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.bListViewJdS.BackColor_ligne1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.bListViewJdS.BackColor_ligne2 = System.Drawing.SystemColors.Window;
            this.bListViewJdS.ColorDisable = System.Drawing.SystemColors.GrayText;
            this.bListViewJdS.ColorFondTotal = System.Drawing.SystemColors.Window;
            this.bListViewJdS.ColorGrille = System.Drawing.Color.LightGray;
            this.bListViewJdS.ColorPreSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.bListViewJdS.ColorSelectContour = System.Drawing.SystemColors.Highlight;
            this.bListViewJdS.ColorSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(208)))), ((int)(((byte)(246)))));
            this.bListViewJdS.ColorTotal = System.Drawing.SystemColors.WindowText;
            this.bListViewJdS.Columns.AddRange(new Listes.BColumnHeader[] {
            this.bColumnHeader3});
            this.bListViewJdS.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
            this.bListViewJdS.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
            this.bListViewJdS.isRGPD = false;
            this.bListViewJdS.Location = new System.Drawing.Point(252, 89);
            this.bListViewJdS.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bListViewJdS.Metro = false;
            this.bListViewJdS.Name = "bListViewJdS";
            this.bListViewJdS.Size = new System.Drawing.Size(136, 161);
            this.bListViewJdS.TabIndex = 8;
            this.bListViewJdS.TailleHeader = 20;
            this.bListViewJdS.Tailleligne = 18;
            this.bListViewJdS.TailleSupHeader = 20;
            this.bListViewJdS.Text = "bListView5";
            this.bListViewJdS.TreeColumn = null;
            this.bListViewJdS.EvCheckBoxChange += new System.EventHandler<Listes.EventArgsCheckBox>(this.bListViewMin_EvCheckBoxChange);
            // 
            // bColumnHeader4
            // 
            this.bColumnHeader4.CheckBox = true;
            this.bColumnHeader4.ColFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader4.ColForeColor = System.Drawing.Color.Black;
            this.bColumnHeader4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bColumnHeader4.IconPackImg = null;
            this.bColumnHeader4.ListView = this.bListViewJour;
            this.bColumnHeader4.MargeColumn = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.bColumnHeader4.SFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader4.Text = "Jours";
            this.bColumnHeader4.Width = 67;
            // 
            // bListViewJour
            // 
            this.bListViewJour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.bListViewJour.BackColor_ligne1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.bListViewJour.BackColor_ligne2 = System.Drawing.SystemColors.Window;
            this.bListViewJour.ColorDisable = System.Drawing.SystemColors.GrayText;
            this.bListViewJour.ColorFondTotal = System.Drawing.SystemColors.Window;
            this.bListViewJour.ColorGrille = System.Drawing.Color.LightGray;
            this.bListViewJour.ColorPreSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(249)))));
            this.bListViewJour.ColorSelectContour = System.Drawing.SystemColors.Highlight;
            this.bListViewJour.ColorSelectFond = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(208)))), ((int)(((byte)(246)))));
            this.bListViewJour.ColorTotal = System.Drawing.SystemColors.WindowText;
            this.bListViewJour.Columns.AddRange(new Listes.BColumnHeader[] {
            this.bColumnHeader4});
            this.bListViewJour.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
            this.bListViewJour.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
            this.bListViewJour.isRGPD = false;
            this.bListViewJour.Location = new System.Drawing.Point(396, 89);
            this.bListViewJour.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bListViewJour.Metro = false;
            this.bListViewJour.Name = "bListViewJour";
            this.bListViewJour.Size = new System.Drawing.Size(103, 161);
            this.bListViewJour.TabIndex = 9;
            this.bListViewJour.TailleHeader = 20;
            this.bListViewJour.Tailleligne = 18;
            this.bListViewJour.TailleSupHeader = 20;
            this.bListViewJour.Text = "bListViewJour";
            this.bListViewJour.TreeColumn = null;
            this.bListViewJour.EvCheckBoxChange += new System.EventHandler<Listes.EventArgsCheckBox>(this.bListViewMin_EvCheckBoxChange);
            // 
            // vTabControl1
            // 
            this.vTabControl1.Controls.Add(this.tabPage1);
            this.vTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vTabControl1.Location = new System.Drawing.Point(0, 0);
            this.vTabControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vTabControl1.Name = "vTabControl1";
            this.vTabControl1.SelectedIndex = 0;
            this.vTabControl1.Size = new System.Drawing.Size(819, 615);
            this.vTabControl1.TabIndex = 0;
            this.vTabControl1.SelectedIndexChanged += new System.EventHandler(this.vTabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.vSplitContainer1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage1.Size = new System.Drawing.Size(811, 586);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Définition de la tâche";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // vSplitContainer1
            // 
            this.vSplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vSplitContainer1.Location = new System.Drawing.Point(4, 4);
            this.vSplitContainer1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vSplitContainer1.Name = "vSplitContainer1";
            this.vSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // vSplitContainer1.Panel1
            // 
            this.vSplitContainer1.Panel1.Controls.Add(this.vGroupBox2);
            // 
            // vSplitContainer1.Panel2
            // 
            this.vSplitContainer1.Panel2.Controls.Add(this.vTabControl2);
            this.vSplitContainer1.Size = new System.Drawing.Size(800, 576);
            this.vSplitContainer1.SplitterDistance = 278;
            this.vSplitContainer1.SplitterWidth = 5;
            this.vSplitContainer1.TabIndex = 3;
            this.vSplitContainer1.TabStop = false;
            // 
            // vGroupBox2
            // 
            this.vGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.vGroupBox2.Controls.Add(this.bListTasks);
            this.vGroupBox2.Controls.Add(this.vTextBox1);
            this.vGroupBox2.Controls.Add(this.vLabel3);
            this.vGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.vGroupBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vGroupBox2.Name = "vGroupBox2";
            this.vGroupBox2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vGroupBox2.Size = new System.Drawing.Size(800, 278);
            this.vGroupBox2.TabIndex = 0;
            this.vGroupBox2.TabStop = false;
            this.vGroupBox2.Text = "Tâche à exécuter";
            // 
            // bListTasks
            // 
            this.bListTasks.AllowDrop = true;
            this.bListTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bListTasks.BackColor = System.Drawing.SystemColors.Control;
            this.bListTasks.ImgDefaultDossier = "Dossier";
            this.bListTasks.Location = new System.Drawing.Point(12, 54);
            this.bListTasks.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.bListTasks.Name = "bListTasks";
            this.bListTasks.SelectedItem = null;
            this.bListTasks.Size = new System.Drawing.Size(780, 217);
            this.bListTasks.TabIndex = 3;
            this.bListTasks.SelectedChange += new System.EventHandler(this.bListTasks_SelectedIndexChanged);
            // 
            // vTextBox1
            // 
            this.vTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vTextBox1.Champs = "libelle";
            this.vTextBox1.FileSchema = this.TableSchema;
            this.vTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.vTextBox1.ForceColor = false;
            this.vTextBox1.Location = new System.Drawing.Point(149, 22);
            this.vTextBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vTextBox1.Name = "vTextBox1";
            this.vTextBox1.Size = new System.Drawing.Size(641, 20);
            this.vTextBox1.SupportTransparency = false;
            this.vTextBox1.TabIndex = 1;
            this.vTextBox1.TextInterieur = "";
            this.vTextBox1.TextChanged += new System.EventHandler(this.vTextBox1_TextChanged);
            // 
            // vLabel3
            // 
            this.vLabel3.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabel3.Location = new System.Drawing.Point(8, 26);
            this.vLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.vLabel3.Name = "vLabel3";
            this.vLabel3.Size = new System.Drawing.Size(133, 22);
            this.vLabel3.TabIndex = 0;
            this.vLabel3.Text = "&Nom de la tâche :";
            // 
            // vTabControl2
            // 
            this.vTabControl2.Controls.Add(this.tabPage3);
            this.vTabControl2.Controls.Add(this.tabPage4);
            this.vTabControl2.Controls.Add(this.vTabPage1);
            this.vTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vTabControl2.Location = new System.Drawing.Point(0, 0);
            this.vTabControl2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vTabControl2.Name = "vTabControl2";
            this.vTabControl2.SelectedIndex = 0;
            this.vTabControl2.Size = new System.Drawing.Size(800, 293);
            this.vTabControl2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.bListViewMin);
            this.tabPage3.Controls.Add(this.vRadioButton2);
            this.tabPage3.Controls.Add(this.bListViewMois);
            this.tabPage3.Controls.Add(this.bListViewHeures);
            this.tabPage3.Controls.Add(this.vDateTimePicker1);
            this.tabPage3.Controls.Add(this.bListViewAnnees);
            this.tabPage3.Controls.Add(this.vLabelNE);
            this.tabPage3.Controls.Add(this.bListViewJdS);
            this.tabPage3.Controls.Add(this.vRadioButton1);
            this.tabPage3.Controls.Add(this.bListViewJour);
            this.tabPage3.Controls.Add(this.vLabel1);
            this.tabPage3.Controls.Add(this.avDate1);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage3.Size = new System.Drawing.Size(792, 264);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Heures d'éxécution";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // vRadioButton2
            // 
            this.vRadioButton2.AutoSize = true;
            this.vRadioButton2.BackColor = System.Drawing.SystemColors.Control;
            this.vRadioButton2.Checked = true;
            this.vRadioButton2.Location = new System.Drawing.Point(8, 60);
            this.vRadioButton2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vRadioButton2.Name = "vRadioButton2";
            this.vRadioButton2.Size = new System.Drawing.Size(266, 20);
            this.vRadioButton2.TabIndex = 3;
            this.vRadioButton2.TabStop = true;
            this.vRadioButton2.Text = "Dé&clencher la tâche à intervalle régulier :";
            this.vRadioButton2.UseVisualStyleBackColor = true;
            this.vRadioButton2.CheckedChanged += new System.EventHandler(this.vRadioButton2_CheckedChanged);
            // 
            // vDateTimePicker1
            // 
            this.vDateTimePicker1.Enabled = false;
            this.vDateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.vDateTimePicker1.Location = new System.Drawing.Point(437, 27);
            this.vDateTimePicker1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vDateTimePicker1.Name = "vDateTimePicker1";
            this.vDateTimePicker1.ShowUpDown = true;
            this.vDateTimePicker1.Size = new System.Drawing.Size(97, 22);
            this.vDateTimePicker1.TabIndex = 2;
            this.vDateTimePicker1.Value = new System.DateTime(2013, 7, 2, 16, 41, 10, 822);
            this.vDateTimePicker1.DataChanged += new System.EventHandler(this.vDateTimePicker1_DataChanged);
            this.vDateTimePicker1.Validated += new System.EventHandler(this.vDateTimePicker1_Validated);
            // 
            // vLabelNE
            // 
            this.vLabelNE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vLabelNE.BackColor = System.Drawing.Color.Transparent;
            this.vLabelNE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vLabelNE.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabelNE.Location = new System.Drawing.Point(276, 4);
            this.vLabelNE.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.vLabelNE.Name = "vLabelNE";
            this.vLabelNE.Size = new System.Drawing.Size(505, 20);
            this.vLabelNE.TabIndex = 5;
            this.vLabelNE.Text = "?";
            // 
            // vRadioButton1
            // 
            this.vRadioButton1.AutoSize = true;
            this.vRadioButton1.BackColor = System.Drawing.SystemColors.Control;
            this.vRadioButton1.Location = new System.Drawing.Point(8, 28);
            this.vRadioButton1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vRadioButton1.Name = "vRadioButton1";
            this.vRadioButton1.Size = new System.Drawing.Size(216, 20);
            this.vRadioButton1.TabIndex = 0;
            this.vRadioButton1.Text = "&Déclencher la tâche une fois, le :";
            this.vRadioButton1.UseVisualStyleBackColor = true;
            this.vRadioButton1.CheckedChanged += new System.EventHandler(this.vRadioButton1_CheckedChanged);
            // 
            // vLabel1
            // 
            this.vLabel1.BackColor = System.Drawing.Color.Transparent;
            this.vLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabel1.Location = new System.Drawing.Point(4, 4);
            this.vLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.vLabel1.Name = "vLabel1";
            this.vLabel1.Size = new System.Drawing.Size(264, 20);
            this.vLabel1.TabIndex = 4;
            this.vLabel1.Text = "Prochain déclenchement de la tâche :";
            // 
            // avDate1
            // 
            this.avDate1.BackColor = System.Drawing.SystemColors.Control;
            this.avDate1.DateMin = null;
            this.avDate1.Enabled = false;
            this.avDate1.Location = new System.Drawing.Point(299, 26);
            this.avDate1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.avDate1.MinimumSize = new System.Drawing.Size(0, 27);
            this.avDate1.Name = "avDate1";
            this.avDate1.Size = new System.Drawing.Size(131, 27);
            this.avDate1.TabIndex = 1;
            this.avDate1.DataChanged += new System.EventHandler(this.avDate1_DataChanged);
            this.avDate1.Validated += new System.EventHandler(this.avDate1_Validated);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.vCheckBoxInLate);
            this.tabPage4.Controls.Add(this.vLabel4);
            this.tabPage4.Controls.Add(this.vCheckBoxOSDProfil);
            this.tabPage4.Controls.Add(this.avRechFile1);
            this.tabPage4.Controls.Add(this.vCheckBoxOSDAll);
            this.tabPage4.Controls.Add(this.vLabel5);
            this.tabPage4.Controls.Add(this.vCheckBoxKill);
            this.tabPage4.Controls.Add(this.avRechFile2);
            this.tabPage4.Controls.Add(this.vCheckBoxWEB);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tabPage4.Size = new System.Drawing.Size(792, 264);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Options de tâche";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // vCheckBoxInLate
            // 
            this.vCheckBoxInLate.AutoSize = true;
            this.vCheckBoxInLate.BackColor = System.Drawing.SystemColors.Control;
            this.vCheckBoxInLate.ImageFromIconPack = null;
            this.vCheckBoxInLate.Location = new System.Drawing.Point(373, 105);
            this.vCheckBoxInLate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vCheckBoxInLate.Name = "vCheckBoxInLate";
            this.vCheckBoxInLate.Size = new System.Drawing.Size(197, 20);
            this.vCheckBoxInLate.TabIndex = 16;
            this.vCheckBoxInLate.Text = "Ne pas &démarrer si en retard";
            this.vToolTip.SetToolTip(this.vCheckBoxInLate, "Lorsque cette case est cochée, la tâche automatisée ne démarrera que si l'heure convenue est respectée, avec plus ou moins une heure de battement. Autrement, elle sera ignorée avec une erreur.");
            this.vCheckBoxInLate.UseVisualStyleBackColor = true;
            // 
            // vLabel4
            // 
            this.vLabel4.BackColor = System.Drawing.Color.Transparent;
            this.vLabel4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabel4.Location = new System.Drawing.Point(8, 9);
            this.vLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.vLabel4.Name = "vLabel4";
            this.vLabel4.Size = new System.Drawing.Size(313, 17);
            this.vLabel4.TabIndex = 4;
            this.vLabel4.Text = "&Service sur lequel exécuter la tâche :";
            // 
            // vCheckBoxOSDProfil
            // 
            this.vCheckBoxOSDProfil.BackColor = System.Drawing.SystemColors.Control;
            this.vCheckBoxOSDProfil.ImageFromIconPack = null;
            this.vCheckBoxOSDProfil.Location = new System.Drawing.Point(12, 105);
            this.vCheckBoxOSDProfil.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vCheckBoxOSDProfil.Name = "vCheckBoxOSDProfil";
            this.vCheckBoxOSDProfil.Size = new System.Drawing.Size(353, 21);
            this.vCheckBoxOSDProfil.TabIndex = 15;
            this.vCheckBoxOSDProfil.Text = "Informer le propriétaire de l'avancement";
            this.vToolTip.SetToolTip(this.vCheckBoxOSDProfil, "Informe le propriétaire de la tâche de l'avancement de l'exécution par affichage OSD");
            this.vCheckBoxOSDProfil.UseVisualStyleBackColor = true;
            // 
            // avRechFile1
            // 
            this.avRechFile1.BackColor = System.Drawing.SystemColors.Control;
            this.avRechFile1.FormSize = new System.Drawing.Size(0, 0);
            this.avRechFile1.IgnoreRef = "";
            this.avRechFile1.Location = new System.Drawing.Point(12, 30);
            this.avRechFile1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.avRechFile1.MaxLength = 32767;
            this.avRechFile1.Name = "avRechFile1";
            this.avRechFile1.Size = new System.Drawing.Size(353, 23);
            this.avRechFile1.TabIndex = 12;
            this.avRechFile1.TableToUse = AvTextBox.AvRechFile.table.replicateurs;
            // 
            // vCheckBoxOSDAll
            // 
            this.vCheckBoxOSDAll.BackColor = System.Drawing.SystemColors.Control;
            this.vCheckBoxOSDAll.ImageFromIconPack = null;
            this.vCheckBoxOSDAll.Location = new System.Drawing.Point(12, 133);
            this.vCheckBoxOSDAll.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vCheckBoxOSDAll.Name = "vCheckBoxOSDAll";
            this.vCheckBoxOSDAll.Size = new System.Drawing.Size(353, 21);
            this.vCheckBoxOSDAll.TabIndex = 14;
            this.vCheckBoxOSDAll.Text = "Informer tout le monde de l'avancement";
            this.vToolTip.SetToolTip(this.vCheckBoxOSDAll, "Informe les terminaux de l'avancement de l'exécution par affichage OSD");
            this.vCheckBoxOSDAll.UseVisualStyleBackColor = true;
            // 
            // vLabel5
            // 
            this.vLabel5.BackColor = System.Drawing.Color.Transparent;
            this.vLabel5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabel5.Location = new System.Drawing.Point(503, 9);
            this.vLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.vLabel5.Name = "vLabel5";
            this.vLabel5.Size = new System.Drawing.Size(95, 17);
            this.vLabel5.TabIndex = 5;
            this.vLabel5.Text = "&Propriétaire :";
            // 
            // vCheckBoxKill
            // 
            this.vCheckBoxKill.BackColor = System.Drawing.SystemColors.Control;
            this.vCheckBoxKill.ImageFromIconPack = null;
            this.vCheckBoxKill.Location = new System.Drawing.Point(373, 76);
            this.vCheckBoxKill.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vCheckBoxKill.Name = "vCheckBoxKill";
            this.vCheckBoxKill.Size = new System.Drawing.Size(408, 21);
            this.vCheckBoxKill.TabIndex = 3;
            this.vCheckBoxKill.Text = "Supprimer la tâc&he quand plus d'exécution";
            this.vToolTip.SetToolTip(this.vCheckBoxKill, "Supprime la tâche du système une fois qu'elle a été exécutée pour la dernière fois.");
            this.vCheckBoxKill.UseVisualStyleBackColor = true;
            // 
            // avRechFile2
            // 
            this.avRechFile2.BackColor = System.Drawing.SystemColors.Control;
            this.avRechFile2.FormSize = new System.Drawing.Size(0, 0);
            this.avRechFile2.IgnoreRef = "";
            this.avRechFile2.Location = new System.Drawing.Point(507, 30);
            this.avRechFile2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.avRechFile2.MaxLength = 32767;
            this.avRechFile2.Name = "avRechFile2";
            this.avRechFile2.Size = new System.Drawing.Size(274, 23);
            this.avRechFile2.TabIndex = 13;
            this.avRechFile2.TableToUse = AvTextBox.AvRechFile.table.profils;
            // 
            // vCheckBoxWEB
            // 
            this.vCheckBoxWEB.BackColor = System.Drawing.SystemColors.Control;
            this.vCheckBoxWEB.ImageFromIconPack = null;
            this.vCheckBoxWEB.Location = new System.Drawing.Point(12, 76);
            this.vCheckBoxWEB.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vCheckBoxWEB.Name = "vCheckBoxWEB";
            this.vCheckBoxWEB.Size = new System.Drawing.Size(353, 21);
            this.vCheckBoxWEB.TabIndex = 2;
            this.vCheckBoxWEB.Text = "Prévenir les c&onnectés de l'exécution";
            this.vToolTip.SetToolTip(this.vCheckBoxWEB, "Préviens les utilisateurs actuellement connectés au service de réplication exécutant la tâche que celle-ci est en cours...");
            this.vCheckBoxWEB.UseVisualStyleBackColor = true;
            // 
            // vTabPage1
            // 
            this.vTabPage1.Controls.Add(this.vPanel1);
            this.vTabPage1.Location = new System.Drawing.Point(4, 25);
            this.vTabPage1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vTabPage1.Name = "vTabPage1";
            this.vTabPage1.Size = new System.Drawing.Size(792, 264);
            this.vTabPage1.TabIndex = 2;
            this.vTabPage1.Text = "Envoi du rapport d'éxécution";
            // 
            // vPanel1
            // 
            this.vPanel1.Controls.Add(this.vLabel2);
            this.vPanel1.Controls.Add(this.vCheckBoxSOE);
            this.vPanel1.Controls.Add(this.vCheckBoxDebugMode);
            this.vPanel1.Controls.Add(this.iMailDestinataires1);
            this.vPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vPanel1.Location = new System.Drawing.Point(0, 0);
            this.vPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vPanel1.Name = "vPanel1";
            this.vPanel1.Size = new System.Drawing.Size(792, 264);
            this.vPanel1.TabIndex = 20;
            // 
            // vLabel2
            // 
            this.vLabel2.AutoSize = true;
            this.vLabel2.Location = new System.Drawing.Point(16, 12);
            this.vLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.vLabel2.Name = "vLabel2";
            this.vLabel2.Size = new System.Drawing.Size(183, 16);
            this.vLabel2.TabIndex = 18;
            this.vLabel2.Text = "Envoyer le rapport d'erreur à :";
            // 
            // vCheckBoxSOE
            // 
            this.vCheckBoxSOE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.vCheckBoxSOE.AutoSize = true;
            this.vCheckBoxSOE.BackColor = System.Drawing.SystemColors.Control;
            this.vCheckBoxSOE.Checked = true;
            this.vCheckBoxSOE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.vCheckBoxSOE.ImageFromIconPack = null;
            this.vCheckBoxSOE.Location = new System.Drawing.Point(471, 241);
            this.vCheckBoxSOE.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vCheckBoxSOE.Name = "vCheckBoxSOE";
            this.vCheckBoxSOE.Size = new System.Drawing.Size(299, 20);
            this.vCheckBoxSOE.TabIndex = 1;
            this.vCheckBoxSOE.Text = "N'en&voyer le rapport que si une erreur survient";
            this.vCheckBoxSOE.UseVisualStyleBackColor = true;
            // 
            // vCheckBoxDebugMode
            // 
            this.vCheckBoxDebugMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.vCheckBoxDebugMode.AutoSize = true;
            this.vCheckBoxDebugMode.BackColor = System.Drawing.SystemColors.Control;
            this.vCheckBoxDebugMode.ImageFromIconPack = null;
            this.vCheckBoxDebugMode.Location = new System.Drawing.Point(20, 241);
            this.vCheckBoxDebugMode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.vCheckBoxDebugMode.Name = "vCheckBoxDebugMode";
            this.vCheckBoxDebugMode.Size = new System.Drawing.Size(348, 20);
            this.vCheckBoxDebugMode.TabIndex = 19;
            this.vCheckBoxDebugMode.Text = "Journaliser en mode débogage si la tâche le supporte";
            this.vCheckBoxDebugMode.UseVisualStyleBackColor = true;
            // 
            // iMailDestinataires1
            // 
            this.iMailDestinataires1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iMailDestinataires1.BackColor = System.Drawing.SystemColors.Control;
            this.iMailDestinataires1.Location = new System.Drawing.Point(20, 32);
            this.iMailDestinataires1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.iMailDestinataires1.MinimumSize = new System.Drawing.Size(400, 84);
            this.iMailDestinataires1.Name = "iMailDestinataires1";
            this.iMailDestinataires1.Size = new System.Drawing.Size(750, 200);
            this.iMailDestinataires1.TabIndex = 17;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(692, 524);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Options de la tâche";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // bColumnHeader7
            // 
            this.bColumnHeader7.ColFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader7.ColForeColor = System.Drawing.Color.Black;
            this.bColumnHeader7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bColumnHeader7.IconPackImg = null;
            this.bColumnHeader7.MargeColumn = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.bColumnHeader7.SFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 30000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CronTabRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.vTabControl1);
            this.IdTable = "no_crontab";
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "CronTabRecord";
            this.ParentResizable = true;
            this.Size = new System.Drawing.Size(819, 615);
            this.SqlSelect = "no_profil, no_rep_replicateur, libelle, minutes, heures, jom, mois, annee, jos, operation, args, options, send_report_to, lastexecution, nextexecution, lastexecution_we FROM crontab";
            this.ContainerShown += new System.EventHandler(this.CronTabRecord_ContainerShown);
            this.Load += new System.EventHandler(this.CronTabRecord_Load);
            this.vTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.vSplitContainer1.Panel1.ResumeLayout(false);
            this.vSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vSplitContainer1)).EndInit();
            this.vSplitContainer1.ResumeLayout(false);
            this.vGroupBox2.ResumeLayout(false);
            this.vGroupBox2.PerformLayout();
            this.vTabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.vTabPage1.ResumeLayout(false);
            this.vPanel1.ResumeLayout(false);
            this.vPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
