/*
 * Saving, reopening, duplicating, deleting and refusing tasks through the record window, each test
 * checking the crontab row it leaves. Saisir opens a new task's window with a type and a name,
 * enough for a valid task, and Enregistrer clicks Valider on it and returns the new row's number.
 * Plan joins a row's six plan columns into the form of an execution plan. Rows are read through
 * Hote.Lignes, so every value is compared as a string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AvControl;
using AvForm;
using PlugIns;
using Xunit;

namespace CronDesigner.Tests
{
    public class StockageTests
    {
        /// <summary>
        /// A new task's window where the user chose the type and typed the name.
        /// </summary>
        public static Form Saisir(CronTabRecord Record, PluginCronTache Type, string Nom)
        {
            var Fenetre = Hote.Ouvrir(Record);
            // The type is chosen before the name is typed, because choosing a type fills an empty
            // name; typing afterwards replaces any such text.
            Hote.Champ<Categoriseur>(Record, "bListTasks").SelectedItem = Type;
            Hote.Champ<TextBox>(Record, "vTextBox1").Text = Nom;
            return Fenetre;
        }

        /// <summary>
        /// The row's six plan columns, joined as CronTache.ExecutionPlan.
        /// </summary>
        private static string Plan(Dictionary<string, string> Ligne)
        {
            // The columns are joined in the order of the plan's fields, e.g. minutes 0, heures
            // 0,22 and * elsewhere give "0 0,22 * * * *".
            return string.Join(" ", new[] { "minutes", "heures", "jom", "mois", "annee", "jos" }.Select(c => Ligne[c]));
        }

        private static string Enregistrer(PluginCronTache Type, string Nom)
        {
            Hote.Cliquer(Saisir(new CronTabRecord(), Type, Nom), "&Valider");
            // Lignes is ordered by no_crontab, so its last row is the one just saved.
            return Hote.Lignes().Last()["no_crontab"];
        }

        [Fact]
        public void UneNouvelleTacheEstEnregistree()
        {
            Hote.NouvelleBase();
            var Record = new CronTabRecord();
            var Fenetre = Saisir(Record, Hote.Purge, "  Purge Du Soir ");
            Hote.Champ<CheckBox>(Record, "vCheckBoxKill").Checked = true;
            // Row 22 of the hours list ticks 22 h next to the default hour 0.
            Hote.Cocher(Hote.Champ<Listes.BListView>(Record, "bListViewHeures"), 22);
            Hote.Cliquer(Fenetre, "&Valider");

            var Ligne = Hote.Lignes().Single();
            // The stored label is the name trimmed and lowercased: "  Purge Du Soir " becomes
            // "purge du soir".
            Assert.Equal("purge du soir", Ligne["libelle"]);
            Assert.Equal("0 0,22 * * * *", Plan(Ligne));
            Assert.Equal(Hote.Purge.GetUniqueIdentifier(), Ligne["operation"]);
            // Ticking vCheckBoxKill is expected to add DeleteIfNoMoreExecute to SendReportIfError,
            // and options holds the two flags combined as an integer.
            Assert.Equal(((int)(CronTabOptions.SendReportIfError | CronTabOptions.DeleteIfNoMoreExecute)).ToString(), Ligne["options"]);
            Assert.Equal("1", Ligne["send_report_to"]);
            Assert.Equal("1", Ligne["no_profil"]);
            Assert.Equal("1", Ligne["no_rep_replicateur"]);
            // With hours 0 and 22, the next run is today at 22:00 before 22 h, and otherwise
            // midnight, which is Today plus 24 hours.
            var Prochaine = DateTime.Today.AddHours(DateTime.Now.Hour < 22 ? 22 : 24);
            Assert.Equal(Prochaine, Convert.ToDateTime(Ligne["nextexecution"]));
            // A form shown without ShowDialog is disposed when closed, so IsDisposed shows the
            // window was closed by saving.
            Assert.True(Fenetre.IsDisposed);
        }

        [Fact]
        public void UneTacheEstOuverteEtModifiee()
        {
            Hote.NouvelleBase();
            var Record = new CronTabRecord();
            var Fenetre = Saisir(Record, Hote.Purge, "Une fois");
            // Switching to the single-date mode, whose date and time are then set from the same
            // Fixe value.
            Hote.Champ<RadioButton>(Record, "vRadioButton1").Checked = true;
            var Fixe = DateTime.Today.AddDays(5).AddHours(7).AddMinutes(45);
            Hote.Champ<AvDate>(Record, "avDate1").Date = Fixe;
            Hote.Champ<DateTimePicker>(Record, "vDateTimePicker1").Value = Fixe;
            Hote.Champ<CheckBox>(Record, "vCheckBoxOSDAll").Checked = true;
            Hote.Cliquer(Fenetre, "&Valider");
            string No = Hote.Lignes().Single()["no_crontab"];

            Record = new CronTabRecord();
            // The saved row is read before the window exists, so the window opens with the stored
            // values and the update title.
            Record.OpenReference(No);
            Fenetre = Hote.Ouvrir(Record);
            Assert.Equal("Modification d'une tâche automatique", Fenetre.Text);
            Assert.Equal("une fois", Hote.Champ<TextBox>(Record, "vTextBox1").Text);
            Assert.Same(Hote.Purge.GetType(), Hote.Champ<Categoriseur>(Record, "bListTasks").SelectedItem.GetType());
            Assert.True(Hote.Champ<RadioButton>(Record, "vRadioButton1").Checked);
            // The date part comes from avDate1 and the time of day from the picker; added together
            // they must give Fixe back.
            Assert.Equal(Fixe, Hote.Champ<AvDate>(Record, "avDate1").Date.Date + Hote.Champ<DateTimePicker>(Record, "vDateTimePicker1").Value.TimeOfDay);
            Assert.True(Hote.Champ<CheckBox>(Record, "vCheckBoxOSDAll").Checked);
            Assert.False(Hote.Champ<CheckBox>(Record, "vCheckBoxKill").Checked);

            Hote.Champ<TextBox>(Record, "vTextBox1").Text = "Renommée";
            Hote.Cliquer(Fenetre, "&Valider");
            var Ligne = Hote.Lignes().Single();
            // The same no_crontab shows that the second Valider updated the row instead of
            // inserting one.
            Assert.Equal(No, Ligne["no_crontab"]);
            Assert.Equal("renommée", Ligne["libelle"]);
            // A single-date task is stored with every field fixed but the weekday, e.g. 45 7 on
            // the day, month and year of Fixe, then *.
            Assert.Equal(Fixe.Minute + " " + Fixe.Hour + " " + Fixe.Day + " " + Fixe.Month + " " + Fixe.Year + " *", Plan(Ligne));
        }

        [Fact]
        public void UneTacheEstDupliquee()
        {
            Hote.NouvelleBase();
            string No = Enregistrer(Hote.Purge, "Originale");
            // DuplicateMode is set before OpenReference: the values come from the saved row but
            // the window opens in creation mode, as its title shows.
            var Record = new CronTabRecord { DuplicateMode = true };
            Record.OpenReference(No);
            var Fenetre = Hote.Ouvrir(Record);
            Assert.Equal("Nouvelle tâche automatique", Fenetre.Text);
            // The copy's name prefixes the stored lowercased label with Copie de.
            Assert.Equal("Copie de originale", Hote.Champ<TextBox>(Record, "vTextBox1").Text);
            Hote.Cliquer(Fenetre, "&Valider");

            var Lignes = Hote.Lignes();
            Assert.Equal(new[] { "originale", "copie de originale" }, Lignes.Select(l => l["libelle"]));
            // Saving the copy inserts a second row with its own number, leaving the original in
            // place.
            Assert.NotEqual(No, Lignes[1]["no_crontab"]);
        }

        [Fact]
        public void UneTacheEstSupprimee()
        {
            Hote.NouvelleBase();
            string Gardee = Enregistrer(Hote.Purge, "Gardée");
            string No = Enregistrer(Hote.Purge, "Supprimée");
            // Deletion needs no window; the one remaining row must be the kept one, so only the
            // given reference was removed.
            new CronTabRecord().DeleteReference(No);
            Assert.Equal(Gardee, Hote.Lignes().Single()["no_crontab"]);
        }

        [Fact]
        public void UneTacheIncompleteNestPasEnregistree()
        {
            // Each case spoils one field of an otherwise valid task: a blank name, an unknown
            // number 99 in either search field, or no type; Champ names the control expected to be
            // marked.
            var Cas = new (string Champ, Action<CronTabRecord> Erreur)[]
            {
                ("vTextBox1", r => Hote.Champ<TextBox>(r, "vTextBox1").Text = "   "),
                ("avRechFile1", r => Hote.Champ<TextBox>(r, "avRechFile1").Text = "99"),
                ("avRechFile2", r => Hote.Champ<TextBox>(r, "avRechFile2").Text = "99"),
                ("bListTasks", r => Hote.Champ<Categoriseur>(r, "bListTasks").SelectedItem = null),
            };
            foreach (var c in Cas)
            {
                // A fresh database per case, so rows or windows left by one case can't affect the
                // next.
                Hote.NouvelleBase();
                var Record = new CronTabRecord();
                var Fenetre = Saisir(Record, Hote.Purge, "Tâche");
                c.Erreur(Record);
                Hote.Cliquer(Fenetre, "&Valider");
                Assert.Empty(Hote.Lignes());
                // The case's field name is the message given if this assertion fails.
                Assert.True(Fenetre.Visible, c.Champ);
                // VCtrlHotSpot paints the control it marks in Couleur, so the background color
                // shows which field was refused.
                Assert.Equal(VegaControl.VCtrlHotSpot.Couleur, Hote.Champ<Control>(Record, c.Champ).BackColor);
            }
        }
    }
}
