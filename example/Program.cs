// The host's part and no more: opens the data file, sets the current user and service, loads the
// stand-in task types and shows the task window: a new task, or "edit N", "duplicate N", "delete N".
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CronDesigner;
using LienSGBDM.SGBDM;
using piu_Systeme.Utilitaire;
using PlugIns;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Returns 0 after a delete or once the window closes, 1 when the task to edit or duplicate
        /// cannot be opened, and 2 for any other arguments. An optional "--base FILE" pair at the
        /// start is removed first, so the command check only sees what follows it.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            string Fichier = "crondesigner.db";
            if (args.Length >= 2 && args[0] == "--base")
            {
                Fichier = args[1];
                args = args.Skip(2).ToArray();
            }
            // The data file name is used as given, so a relative name depends on the working
            // directory, while both SQL scripts are always read from the executable's folder.
            string Dossier = AppDomain.CurrentDomain.BaseDirectory;
            LienBase.Ouvrir(Fichier);
            LienBase.ExecuterScript(File.ReadAllText(Path.Combine(Dossier, "crontab.sql")));
            LienBase.ExecuterScript(File.ReadAllText(Path.Combine(Dossier, "hote.sql")));
            Replicateur.CurrentService.NoReplicateur = "1";
            Replicateur.CurrentUser.No_Profil = "1";
            Replicateur.CurrentUser.ProfilToken = TokenKind.Administrator;
            PluginManager.DefaultManager.Load(typeof(Stubs.TacheMessage).Assembly);

            var Record = new CronTabRecord();
            // A command is read only when exactly two arguments remain: "edit 5" gives "edit",
            // while "edit" alone or "edit 5 x" gives "" and ends in the usage message.
            string Commande = args.Length == 2 ? args[0] : "";
            if (Commande == "delete")
            {
                Record.DeleteReference(args[1]);
                Console.WriteLine("Tâche n°" + args[1] + " supprimée.");
                return 0;
            }
            // The flag is set before OpenReference runs; apart from it, duplicate follows the same
            // path as edit.
            if (Commande == "duplicate")
                Record.DuplicateMode = true;
            if (Commande == "edit" || Commande == "duplicate")
            {
                // A failure to open prints only the exception message and returns 1 without
                // showing any window.
                try
                {
                    Record.OpenReference(args[1]);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e.Message);
                    return 1;
                }
            }
            else if (args.Length > 0)
            {
                Console.Error.WriteLine("Usage : Example.exe [--base FICHIER] [edit N | duplicate N | delete N]");
                return 2;
            }
            // With no arguments this shows a new task, and after edit or duplicate the opened one;
            // Application.Run returns when that window closes.
            Application.Run(Record.GetNewRecordWindow());
            return 0;
        }
    }
}
