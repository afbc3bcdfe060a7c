/*
 * Tests of the Enregistrer et &tester button of a new task's window. With a name, each of two
 * clicks must leave a single crontab row whose nextexecution falls between the click and the
 * check, show the alert saying the task will start as soon as possible, and keep the window open
 * with its update title. Without a name, nothing is saved, no alert appears and the window stays
 * open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AvForm;
using Xunit;

namespace CronDesigner.Tests
{
    public class EssaiTests
    {
        /// <summary>
        /// The alert is looked up again among the open forms on each call rather than kept, and
        /// null means none is shown, which the empty-name test relies on.
        /// </summary>
        private static GeneralAlertWindow Alerte()
        {
            return Application.OpenForms.OfType<GeneralAlertWindow>().FirstOrDefault();
        }

        [Fact]
        public void UneTacheEstEnregistreeEtLanceeAussitot()
        {
            Hote.NouvelleBase();
            var Fenetre = StockageTests.Saisir(new CronTabRecord(), Hote.Purge, "Essai");
            // The second pass clicks again on the same window, now in update mode, and the row
            // count must still be one, so that click updates rather than inserts.
            for (int Clic = 0; Clic < 2; Clic++)
            {
                // One second back, so a nextexecution stamped within the second before the click
                // still falls in the range checked below.
                var Avant = DateTime.Now.AddSeconds(-1);
                Hote.Cliquer(Fenetre, "Enregistrer et &tester");
                Hote.Attendre(() => Alerte() != null);
                Assert.Equal("La tâche a bien été programmée et va débuter dès que possible !", Alerte().Controls[0].Text);
                Alerte().Close();

                var Ligne = Hote.Lignes().Single();
                Assert.InRange(Convert.ToDateTime(Ligne["nextexecution"]), Avant, DateTime.Now);
                Assert.True(Fenetre.Visible);
                Assert.Equal("Modification d'une tâche automatique", Fenetre.Text);
            }
        }

        [Fact]
        public void UneTacheSansNomNestNiEnregistreeNiLancee()
        {
            Hote.NouvelleBase();
            var Fenetre = StockageTests.Saisir(new CronTabRecord(), Hote.Purge, "");
            Hote.Cliquer(Fenetre, "Enregistrer et &tester");
            // No alert is expected, so this wait normally runs its full one second instead of the
            // default ten.
            Hote.Attendre(() => Alerte() != null, 1000);
            Assert.Empty(Hote.Lignes());
            Assert.Null(Alerte());
            Assert.True(Fenetre.Visible);
        }
    }
}
