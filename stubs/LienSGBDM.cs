// Stand-in of the host's database link (LienSGBDM): one SQLite file, opened by the host, through
// Mono.Data.Sqlite; every query takes its values as parameters.
using System.Collections.Generic;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace LienSGBDM.SGBDM
{
    public class TableSchema
    {
        public string Table { get; set; }
    }

    public static class LienBase
    {
        private static SqliteConnection _Connexion;

        public static void Ouvrir(string Fichier)
        {
            _Connexion?.Dispose();
            _Connexion = new SqliteConnection("Data Source=" + Fichier);
            _Connexion.Open();
        }

        public static void ExecuterScript(string Script)
        {
            Executer(Script, null);
        }

        /// <summary>
        /// Exécute la requête et retourne le nombre de lignes touchées.
        /// </summary>
        public static int Executer(string Sql, Dictionary<string, object> Parametres)
        {
            using (var Commande = Preparer(Sql, Parametres))
                return Commande.ExecuteNonQuery();
        }

        /// <summary>
        /// Retourne les lignes de la requête, chaque valeur en texte.
        /// </summary>
        public static List<string[]> Lire(string Sql, Dictionary<string, object> Parametres)
        {
            var Lignes = new List<string[]>();
            using (var Commande = Preparer(Sql, Parametres))
            using (var Lecteur = Commande.ExecuteReader())
            {
                while (Lecteur.Read())
                {
                    var Ligne = new string[Lecteur.FieldCount];
                    for (int i = 0; i < Ligne.Length; i++)
                        Ligne[i] = System.Convert.ToString(Lecteur.GetValue(i));
                    Lignes.Add(Ligne);
                }
            }
            return Lignes;
        }

        private static SqliteCommand Preparer(string Sql, Dictionary<string, object> Parametres)
        {
            var Commande = new SqliteCommand(Sql, _Connexion);
            if (Parametres != null)
                foreach (var Parametre in Parametres)
                    Commande.Parameters.AddWithValue(Parametre.Key, Parametre.Value);
            return Commande;
        }
    }
}

namespace LienSGBDM.UIs
{
    /// <summary>
    /// Zone de texte liée à un champ d'une table.
    /// </summary>
    public class SchemaTextBox : TextBox
    {
        public string Champs { get; set; }
        public SGBDM.TableSchema FileSchema { get; set; }
        public bool ForceColor { get; set; }
        public bool SupportTransparency { get; set; }
        public string TextInterieur { get; set; }
    }
}
