/*
 * Holds one automatic task as a row of crontab: settable fields, a six-field execution plan kept
 * as one string, and the identifier of the plugin task type. The plan string is parsed into a
 * CronPlan each time a next execution is needed, so a malformed plan only fails at that point,
 * including when the row is saved. InstructionSave turns the fields into an insert or update,
 * splitting the plan into one column per field and recomputing the next execution from the current
 * time. InstructionDelete builds the delete for a given key.
 */
using System;
using System.Linq;
using PlugIns;
using RepGestionBase.Replication;

namespace CronDesigner
{
    /// <summary>
    /// Une tâche automatique : une ligne de la table crontab.
    /// </summary>
    public class CronTache
    {
        public string NoTache { get; set; } = "";
        public string NoProfil { get; set; } = "";
        public string NoReplicateur { get; set; } = "";
        public string Libelle { get; set; } = "";
        // Par défaut, tous les jours à minuit.
        public string ExecutionPlan { get; set; } = "0 0 * * * *";
        public string PluginEntryName { get; set; } = "";
        public string Config { get; set; } = "";
        public string SendReportTo { get; set; } = "";
        public CronTabOptions Flags { get; set; }
        public DateTime LastExecution { get; set; }
        public DateTime NextExecution { get; set; }
        public DateTime LastExecutionWithoutError { get; set; }

        /// <summary>
        /// Looked up on each read among the loaded cron task types, by full type name; null when
        /// none matches, as when PluginEntryName is still empty.
        /// </summary>
        public PluginCronTache PluginInfos
        {
            get { return PluginManager.DefaultManager.CronTasks.FirstOrDefault(p => p.GetUniqueIdentifier() == PluginEntryName); }
        }

        /// <summary>
        /// A new CronPlan is built on each call, so a change to ExecutionPlan takes effect at once;
        /// a plan without exactly six space-separated fields throws FormatException here.
        /// </summary>
        public CronPlan GetExecutionPlan()
        {
            return new CronPlan(ExecutionPlan);
        }

        public DateTime GetNextExecution(DateTime From)
        {
            return GetExecutionPlan().GetNextExecution(From);
        }

        /// <summary>
        /// L'ajout de la tâche dans crontab quand elle n'a pas de numéro, sinon la mise à jour de sa ligne.
        /// </summary>
        public Instruction InstructionSave()
        {
            // An empty NoTache selects Insert and any other value selects Update, with NoTache as
            // the no_crontab key.
            var Ins = new Instruction(NoTache == "" ? TypeInstruction.Insert : TypeInstruction.Update, "crontab", "no_crontab", NoTache);
            // Split on single spaces, so "0 0 * *" gives four parts and Plan[4] below throws
            // IndexOutOfRangeException before CronPlan ever checks the plan.
            string[] Plan = ExecutionPlan.Split(' ');
            Ins.Valeurs["no_profil"] = NoProfil;
            Ins.Valeurs["no_rep_replicateur"] = NoReplicateur;
            Ins.Valeurs["libelle"] = Libelle;
            Ins.Valeurs["minutes"] = Plan[0];
            Ins.Valeurs["heures"] = Plan[1];
            Ins.Valeurs["jom"] = Plan[2];
            Ins.Valeurs["mois"] = Plan[3];
            Ins.Valeurs["annee"] = Plan[4];
            Ins.Valeurs["jos"] = Plan[5];
            Ins.Valeurs["operation"] = PluginEntryName;
            Ins.Valeurs["args"] = Config;
            Ins.Valeurs["options"] = (int)Flags;
            Ins.Valeurs["send_report_to"] = SendReportTo;
            Ins.Valeurs["lastexecution"] = LastExecution;
            // The saved next execution is recomputed from the current clock rather than taken from
            // NextExecution; a plan that never matches again saves DateTime.MinValue.
            Ins.Valeurs["nextexecution"] = GetNextExecution(DateTime.Now);
            Ins.Valeurs["lastexecution_we"] = LastExecutionWithoutError;
            return Ins;
        }

        public static Instruction InstructionDelete(string Reference, string Quarantaine)
        {
            return new Instruction(TypeInstruction.Delete, "crontab", "no_crontab", Reference);
        }
    }
}
