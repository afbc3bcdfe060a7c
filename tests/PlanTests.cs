/*
 * Checks how a task's six-field execution plan (minutes, hours, day of month, month, year,
 * weekday) gives its next run, and how a new task's window shows that run as the user ticks the
 * lists, switches to a single date and time, and finds its report and profile fields set.
 */
using System;
using System.Windows.Forms;
using AvForm;
using LoadResources;
using piu_Systeme.Utilitaire;
using Xunit;

namespace CronDesigner.Tests
{
    public class PlanTests
    {
        /// <summary>
        /// Builds a task with only its plan set and asks for its first run after From.
        /// </summary>
        private static DateTime Prochaine(string Plan, DateTime From)
        {
            return new CronTache { ExecutionPlan = Plan }.GetNextExecution(From);
        }

        /// <summary>
        /// Formats a date through the same LoadPack format the label uses, so the expected text
        /// follows the current culture.
        /// </summary>
        public static string Texte(DateTime d)
        {
            return LoadPack.StringFormat("{0} à {1}", new object[] { d.ToLongDateString(), d.ToShortTimeString() });
        }

        [Fact]
        public void LePlanDonneLaProchaineExecution()
        {
            // From is Sunday 13 December 2026 at 20:57:30; each expected date below is counted
            // from it.
            var From = new DateTime(2026, 12, 13, 20, 57, 30);
            // A task with no plan set is expected to run at the next midnight, 14 December at
            // 0:00.
            Assert.Equal(new DateTime(2026, 12, 14, 0, 0, 0), new CronTache().GetNextExecution(From));
            // Minutes 15 and 45 of any hour: 20:57 is past 45, so the next match is 21:15.
            Assert.Equal(new DateTime(2026, 12, 13, 21, 15, 0), Prochaine("15,45 * * * * *", From));
            // Every minute: the next whole minute after 20:57:30 is 20:58, with seconds at zero.
            Assert.Equal(new DateTime(2026, 12, 13, 20, 58, 0), Prochaine("* * * * * *", From));
            // Tuesdays of March, at 8:30.
            Assert.Equal(new DateTime(2027, 3, 2, 8, 30, 0), Prochaine("30 8 * 3 * 2", From));
            // Only the year is fixed: the first minute of 2028 matching minute 0 and hour 12 is 1
            // January at noon.
            Assert.Equal(new DateTime(2028, 1, 1, 12, 0, 0), Prochaine("0 12 * * 2028 *", From));
            Assert.Equal(new DateTime(2027, 6, 20, 10, 5, 0), Prochaine("5 10 20 6 2027 *", From));
            // A fixed date already past leaves no run, given as DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, Prochaine("41 16 2 7 2013 *", From));
            // 31 February never occurs, so this plan also gives MinValue.
            Assert.Equal(DateTime.MinValue, Prochaine("0 0 31 2 * *", From));

            // A date is expected only when minute, hour, day, month and year are all set and the
            // weekday is *; a weekday set to 1, or the default plan, gives null.
            Assert.Equal(new DateTime(2027, 6, 20, 10, 5, 0), new CronTache { ExecutionPlan = "5 10 20 6 2027 *" }.GetExecutionPlan().GetFixedDate());
            Assert.Null(new CronTache { ExecutionPlan = "5 10 20 6 2027 1" }.GetExecutionPlan().GetFixedDate());
            Assert.Null(new CronTache().GetExecutionPlan().GetFixedDate());
            // A plan of four fields instead of six is rejected with FormatException when it is
            // parsed.
            Assert.Throws<FormatException>(() => new CronTache { ExecutionPlan = "0 0 * *" }.GetExecutionPlan());
        }

        [Fact]
        public void UneNouvelleTacheAfficheSaProchaineExecution()
        {
            Hote.NouvelleBase();
            var Record = new CronTabRecord();
            var Fenetre = Hote.Ouvrir(Record);
            var Label = Hote.Champ<Label>(Record, "vLabelNE");
            // A new task starts at minute 0 and hour 0 every day, so its label shows tomorrow's
            // midnight.
            DateTime Demain = DateTime.Today.AddDays(1);
            Assert.Equal("Nouvelle tâche automatique", Fenetre.Text);
            Assert.Equal(Texte(Demain), Label.Text);

            // Minute 30 instead of minute 0, then tomorrow's weekday unchecked.
            var Minutes = Hote.Champ<Listes.BListView>(Record, "bListViewMin");
            // Row 0 (minute 0) is unticked and row 6 ticked, and the expected next run is at
            // minute 30, so the minute rows step by five.
            Hote.Cocher(Minutes, 0);
            Hote.Cocher(Minutes, 6);
            Assert.Equal(Texte(Demain.AddMinutes(30)), Label.Text);
            // (DayOfWeek + 6) % 7 puts Monday on row 0 and Sunday on row 6, e.g. a Wednesday (3)
            // is row 2; unticking tomorrow pushes the run to the day after.
            Hote.Cocher(Hote.Champ<Listes.BListView>(Record, "bListViewJdS"), ((int)Demain.DayOfWeek + 6) % 7);
            Assert.Equal(Texte(Demain.AddDays(1).AddMinutes(30)), Label.Text);

            // Once, at a date and time: the lists are greyed, the date and time enabled.
            Hote.Champ<RadioButton>(Record, "vRadioButton1").Checked = true;
            var Date = Hote.Champ<AvDate>(Record, "avDate1");
            Assert.False(Minutes.Enabled);
            Assert.True(Date.Enabled);
            // The label joins the date of avDate1 with the time of day of the picker, so the two
            // are set separately.
            Date.Date = DateTime.Today.AddDays(3);
            Hote.Champ<DateTimePicker>(Record, "vDateTimePicker1").Value = DateTime.Today.AddHours(10).AddMinutes(15);
            Assert.Equal(Texte(DateTime.Today.AddDays(3).AddHours(10).AddMinutes(15)), Label.Text);
            // A single date in the past gives no run, shown as Jamais !.
            Date.Date = new DateTime(2020, 5, 1);
            Assert.Equal("Jamais !", Label.Text);

            // Both search fields start on 1, the profile number NouvelleBase gives the current
            // user, and the recipients list holds that same profile.
            Assert.Equal("1", Hote.Champ<AvTextBox.AvRechFile>(Record, "avRechFile1").Choix);
            Assert.Equal("1", Hote.Champ<AvTextBox.AvRechFile>(Record, "avRechFile2").Choix);
            Assert.True(Hote.Champ<AvTextBox.AvRechFile>(Record, "avRechFile2").Enabled);
            Assert.Equal("1", Hote.Champ<AvControl.IMailDestinataires>(Record, "iMailDestinataires1").GetDestinatairesList());

            // With a User token instead of Administrator, a new record's avRechFile2 is expected
            // to be disabled.
            Replicateur.CurrentUser.ProfilToken = TokenKind.User;
            Assert.False(Hote.Champ<AvTextBox.AvRechFile>(new CronTabRecord(), "avRechFile2").Enabled);
        }
    }
}
