using System;
using System.Linq;

namespace CronDesigner
{
    /// <summary>
    /// Le plan d'exécution d'une tâche : minutes, heures, jour du mois, mois, année et jour de la
    /// semaine (0 = dimanche), chacun "*" ou une liste de nombres séparés par des virgules.
    /// </summary>
    public class CronPlan
    {
        // null pour "*", qui accepte toutes les valeurs.
        private readonly int[][] _Champs;

        public CronPlan(string Plan)
        {
            string[] Champs = Plan.Split(' ');
            if (Champs.Length != 6)
                throw new FormatException("Le plan d'exécution doit compter six champs : " + Plan);
            _Champs = Champs.Select(c => c == "*" ? null : c.Split(',').Select(int.Parse).ToArray()).ToArray();
        }

        private int[] Minutes => _Champs[0];
        private int[] Heures => _Champs[1];
        private int[] Jours => _Champs[2];
        private int[] Mois => _Champs[3];
        private int[] Annees => _Champs[4];
        private int[] JoursSemaine => _Champs[5];

        private static bool Accepte(int[] Champ, int Valeur)
        {
            return Champ == null || Champ.Contains(Valeur);
        }

        /// <summary>
        /// La première minute entière après From qui répond aux six champs ; DateTime.MinValue si
        /// aucune ne le fera jamais.
        /// </summary>
        public DateTime GetNextExecution(DateTime From)
        {
            DateTime Debut = new DateTime(From.Year, From.Month, From.Day, From.Hour, From.Minute, 0).AddMinutes(1);
            // Sans année imposée, 28 ans suffisent : le calendrier s'y répète, jours de la semaine compris.
            int DerniereAnnee = Annees == null ? Debut.Year + 28 : Annees.Max();
            for (DateTime Jour = Debut.Date; Jour.Year <= DerniereAnnee; Jour = Jour.AddDays(1))
            {
                if (!Accepte(Jours, Jour.Day) || !Accepte(Mois, Jour.Month) || !Accepte(Annees, Jour.Year) || !Accepte(JoursSemaine, (int)Jour.DayOfWeek))
                    continue;
                for (int h = 0; h < 24; h++)
                {
                    if (!Accepte(Heures, h))
                        continue;
                    for (int m = 0; m < 60; m++)
                    {
                        DateTime Date = Jour.AddHours(h).AddMinutes(m);
                        if (Date >= Debut && Accepte(Minutes, m))
                            return Date;
                    }
                }
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// La date unique du plan quand minutes, heures, jour, mois et année tiennent chacun un seul
        /// nombre et que le jour de la semaine est "*" ; sinon null.
        /// </summary>
        public DateTime? GetFixedDate()
        {
            if (JoursSemaine != null || _Champs.Take(5).Any(c => c == null || c.Length != 1))
                return null;
            return new DateTime(Annees[0], Mois[0], Jours[0], Heures[0], Minutes[0], 0);
        }
    }
}
