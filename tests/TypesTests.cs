/*
 * Tests of the task-type list and of each type's options tab. The list offers only types whose
 * module is licensed; choosing a type fills an empty name and shows the options tab when the type
 * has an options control, and deselecting undoes both. A type's options are saved to args, and a
 * row's args and lastexecution_we are read back into the options control. Other tests cover a type
 * and options preset before saving, which lock the list, and a row whose operation matches no
 * known type, which can't be opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AvControl;
using LienSGBDM.SGBDM;
using PlugIns;
using Xunit;

namespace CronDesigner.Tests
{
    public class TypesTests
    {
        [Fact]
        public void LaListeNeMontreQueLesTypesAutorises()
        {
            // Only MESSAGES is licensed, so the purge type must not be selectable.
            Hote.NouvelleBase("MESSAGES");
            var Record = new CronTabRecord();
            Hote.Ouvrir(Record);
            var Liste = Hote.Champ<Categoriseur>(Record, "bListTasks");
            var Onglets = Hote.Champ<TabControl>(Record, "vTabControl1");
            var Options = Hote.Champ<TabPage>(Record, "tabPage2");
            var Nom = Hote.Champ<TextBox>(Record, "vTextBox1");
            Assert.False(Liste.SelectedEntry(Hote.Purge.Id));

            // With the name empty, choosing a type fills it with the type's name; deselecting
            // empties it again and removes the options tab.
            Liste.SelectedItem = Hote.Message;
            Assert.Equal("Envoi d'un message", Nom.Text);
            Assert.Contains(Options, Onglets.TabPages.Cast<TabPage>());
            Liste.SelectedItem = null;
            Assert.Equal("", Nom.Text);
            Assert.DoesNotContain(Options, Onglets.TabPages.Cast<TabPage>());

            // A name typed by the user stays; a type without options control shows no tab.
            Hote.NouvelleBase();
            Record = new CronTabRecord();
            Hote.Ouvrir(Record);
            Nom = Hote.Champ<TextBox>(Record, "vTextBox1");
            Nom.Text = "Mon nom";
            // Switching types after a name was typed keeps that name, and Purge, having no options
            // control, leaves tabPage2 out of the tabs.
            Hote.Champ<Categoriseur>(Record, "bListTasks").SelectedItem = Hote.Message;
            Hote.Champ<Categoriseur>(Record, "bListTasks").SelectedItem = Hote.Purge;
            Assert.Equal("Mon nom", Nom.Text);
            Assert.DoesNotContain(Hote.Champ<TabPage>(Record, "tabPage2"), Hote.Champ<TabControl>(Record, "vTabControl1").TabPages.Cast<TabPage>());
        }

        private static Stubs.TacheMessageOptions AllerAuxOptions(CronTabRecord Record)
        {
            var Onglets = Hote.Champ<TabControl>(Record, "vTabControl1");
            Onglets.SelectedTab = Hote.Champ<TabPage>(Record, "tabPage2");
            // The cast fails with InvalidCastException if the tab holds any other control.
            return (Stubs.TacheMessageOptions)Onglets.SelectedTab.Controls[0];
        }

        [Fact]
        public void LesOptionsDeLaTacheSontEnregistreesEtRelues()
        {
            Hote.NouvelleBase();
            var Record = new CronTabRecord();
            var Fenetre = StockageTests.Saisir(Record, Hote.Message, "Message");
            var Controle = AllerAuxOptions(Record);
            Assert.Equal("1", Controle.NoProfil);
            // An empty message is refused: no row is written and the window stays open.
            Hote.Cliquer(Fenetre, "&Valider");
            Assert.Empty(Hote.Lignes());
            Assert.True(Fenetre.Visible);

            Controle.Message.Text = "Bonjour";
            // Leaving the options tab copies the message into the task's Config as XML.
            Hote.Champ<TabControl>(Record, "vTabControl1").SelectedIndex = 0;
            Assert.Equal("<message>Bonjour</message>", Hote.Champ<CronTache>(Record, "_Tache").Config);
            // A change made after leaving the tab must still reach args, so Valider takes the
            // options again.
            Controle.Message.Text = "Changé après la sortie de l'onglet";
            Hote.Cliquer(Fenetre, "&Valider");
            Assert.Equal("<message>Changé après la sortie de l'onglet</message>", Hote.Lignes().Single()["args"]);

            string No = Hote.Lignes().Single()["no_crontab"];
            var SansErreur = new DateTime(2026, 11, 2, 3, 4, 0);
            // No WHERE is needed since there is one row; the row is changed directly to check that
            // reopening reads args and lastexecution_we into the options control.
            LienBase.Executer("UPDATE crontab SET lastexecution_we = @date, args = @args", new Dictionary<string, object> { { "@date", SansErreur }, { "@args", "<message>Relu</message>" } });
            Record = new CronTabRecord();
            Record.OpenReference(No);
            Hote.Ouvrir(Record);
            Controle = AllerAuxOptions(Record);
            Assert.Equal("Relu", Controle.Message.Text);
            Assert.Equal(SansErreur, Controle.LastExecution);
            Assert.Equal("1", Controle.NoProfil);

            // An options control that can't be made leaves the tab empty: going back to the first
            // tab and saving still work.
            var SansControle = new TacheSansControle();
            // The type is added to the shared plugin manager, so the finally block removes it even
            // when an assertion fails; otherwise later tests would list it.
            PluginManager.DefaultManager.CronTasks.Add(SansControle);
            try
            {
                Hote.NouvelleBase();
                Record = new CronTabRecord();
                Fenetre = StockageTests.Saisir(Record, SansControle, "Sans contrôle");
                var Onglets = Hote.Champ<TabControl>(Record, "vTabControl1");
                Onglets.SelectedTab = Hote.Champ<TabPage>(Record, "tabPage2");
                // The options type can't be found, so the tab opens empty, and going back to the
                // first tab and saving must still work.
                Assert.Empty(Onglets.SelectedTab.Controls);
                Onglets.SelectedIndex = 0;
                Hote.Cliquer(Fenetre, "&Valider");
                Assert.Equal(SansControle.Id, Hote.Lignes().Single()["operation"]);
            }
            finally
            {
                PluginManager.DefaultManager.CronTasks.Remove(SansControle);
            }
        }

        private class TacheSansControle : Stubs.TacheMessage
        {
            /// <summary>
            /// A type name that matches no class, so no options control can be made for this task
            /// type.
            /// </summary>
            public override string VisualConfigObjectType => "Disparu.TacheOptions";
        }

        [Fact]
        public void UnTypeEtSesOptionsSontPreRegles()
        {
            Hote.NouvelleBase();
            var Record = new CronTabRecord();
            var Fenetre = Hote.Ouvrir(Record);
            // Presetting the type and options after the window is shown locks the type list, and
            // the preset options reach args unchanged.
            Record.SetPreRecordedParams(Hote.Message, "<message>Préréglé</message>");
            Assert.False(Hote.Champ<Categoriseur>(Record, "bListTasks").Enabled);
            Hote.Champ<TextBox>(Record, "vTextBox1").Text = "Préréglée";
            Hote.Cliquer(Fenetre, "&Valider");

            var Ligne = Hote.Lignes().Single();
            Assert.Equal(Hote.Message.Id, Ligne["operation"]);
            Assert.Equal("<message>Préréglé</message>", Ligne["args"]);
        }

        [Fact]
        public void UnTypeInconnuNePeutEtreOuvert()
        {
            Hote.NouvelleBase();
            Hote.Cliquer(StockageTests.Saisir(new CronTabRecord(), Hote.Purge, "Purge"), "&Valider");
            // The stored operation is replaced with a type no plugin provides, so opening the row
            // must throw with the unknown-task message.
            LienBase.Executer("UPDATE crontab SET operation = @operation", new Dictionary<string, object> { { "@operation", "Disparu.TacheInconnue" } });
            var Erreur = Assert.Throws<Exception>(() => new CronTabRecord().OpenReference(Hote.Lignes().Single()["no_crontab"]));
            Assert.Equal("La tâche automatisée spécifiée est inconnue !", Erreur.Message);
        }
    }
}
