/*
 * Helpers that drive the task window as a host would. Each test starts with NouvelleBase, which
 * closes leftover forms, opens a fresh temporary database, runs the crontab and host scripts and
 * sets the current service, profile, administrator token and licensed modules. The other helpers
 * read fields by reflection, show a record's window, click its buttons, tick rows of a check-box
 * list, pump messages until a condition holds and read crontab back. Parallel tests are turned off
 * because these helpers all act on static state: the open database, the current user and the
 * plugin manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CronDesigner;
using LienSGBDM.SGBDM;
using piu_Systeme.Utilitaire;
using PlugIns;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CronDesigner.Tests
{
    /// <summary>
    /// The host's part, as the example does it, on a new data file for each test.
    /// </summary>
    static class Hote
    {
        /// <summary>
        /// One instance of each task type is shared by all tests, so their selections and stored
        /// identifiers are compared against these.
        /// </summary>
        public static readonly PluginCronTache Message = new Stubs.TacheMessage();
        public static readonly PluginCronTache Purge = new Stubs.TachePurge();

        static Hote()
        {
            // The static constructor runs once, before Hote is first used, so the task types of
            // the test assembly are loaded into the plugin manager before any window lists them.
            PluginManager.DefaultManager.Load(typeof(Stubs.TacheMessage).Assembly);
        }

        public static void NouvelleBase(params string[] Modules)
        {
            // ToList copies the open forms first, because closing a form removes it from
            // Application.OpenForms while that collection is being walked.
            foreach (var Reste in Application.OpenForms.Cast<Form>().ToList())
                Reste.Close();
            LienBase.Ouvrir(Path.GetTempFileName());
            LienBase.ExecuterScript(File.ReadAllText("crontab.sql"));
            LienBase.ExecuterScript(File.ReadAllText("hote.sql"));
            Replicateur.CurrentService.NoReplicateur = "1";
            Replicateur.CurrentUser.No_Profil = "1";
            Replicateur.CurrentUser.ProfilToken = TokenKind.Administrator;
            // With no module given, both MESSAGES and PURGE are licensed; passing MESSAGES alone
            // hides the purge type.
            Replicateur.CurrentLicence.AutoriserModules(Modules.Length > 0 ? Modules : new[] { "MESSAGES", "PURGE" });
        }

        /// <summary>
        /// GetField on a type does not return private fields declared by its base classes, hence
        /// the walk up BaseType; a name found on no type throws MissingFieldException.
        /// </summary>
        public static T Champ<T>(object Objet, string Nom)
        {
            for (var Type = Objet.GetType(); Type != null; Type = Type.BaseType)
            {
                var Info = Type.GetField(Nom, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (Info != null)
                    return (T)Info.GetValue(Objet);
            }
            throw new MissingFieldException(Nom);
        }

        public static Form Ouvrir(CronTabRecord Record)
        {
            var Fenetre = Record.GetNewRecordWindow();
            Fenetre.Show();
            // Form.Shown is raised through a posted message after Show returns, so DoEvents lets
            // the title and the ContainerShown handlers run before the test reads the window.
            Application.DoEvents();
            return Fenetre;
        }

        public static void Cliquer(Form Fenetre, string Texte)
        {
            // The button is found by its exact text, mnemonic ampersand included, in the window's
            // only FlowLayoutPanel; Single throws if no button or several carry that text.
            Fenetre.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == Texte).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// A user's click on row Index of a check-box list.
        /// </summary>
        public static void Cocher(Listes.BListView Liste, int Index)
        {
            // The y of the click is the header height plus Index row heights plus 2 pixels, so it
            // lands just inside row Index; with a 25-pixel header and 20-pixel rows, Index 6 gives
            // 25 + 120 + 2 = 147.
            var Clic = new MouseEventArgs(MouseButtons.Left, 1, 10, Liste.TailleHeader + Index * Liste.Tailleligne + 2, 0);
            // OnMouseClick is protected on Control, so reflection calls it to hand the list the
            // same event a real click raises.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Liste, new object[] { Clic });
        }

        /// <summary>
        /// Returns when the condition holds or the time runs out, without failing either way;
        /// callers make their assertions afterwards.
        /// </summary>
        public static void Attendre(Func<bool> Condition, int Millisecondes = 10000)
        {
            var Chrono = Stopwatch.StartNew();
            while (!Condition() && Chrono.ElapsedMilliseconds < Millisecondes)
                Application.DoEvents();
        }

        /// <summary>
        /// Crontab's rows, each column by its name.
        /// </summary>
        public static List<Dictionary<string, string>> Lignes()
        {
            var Colonnes = LienBase.Lire("SELECT name FROM pragma_table_info('crontab')", null).Select(c => c[0]).ToList();
            // Ordered by no_crontab so that the last row is the one inserted last.
            return LienBase.Lire("SELECT * FROM crontab ORDER BY no_crontab", null)
                .Select(l => Colonnes.Select((c, i) => new { c, v = l[i] }).ToDictionary(x => x.c, x => x.v)).ToList();
        }
    }
}
