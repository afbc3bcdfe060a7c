// Stand-in of the host's piu_Systeme: the replication service (current licence, rights, user and
// service, its APIs) running the instructions on the database, and the user's parameters.
using System;
using System.Collections.Generic;
using System.Linq;
using LienSGBDM.SGBDM;
using RepGestionBase.Replication;

namespace piu_Systeme.Utilitaire
{
    public enum TokenKind
    {
        Administrator,
        User
    }

    public static class Replicateur
    {
        public static IOLicence.IOLicence CurrentLicence { get; } = new IOLicence.IOLicence();
        public static IOLicence.Rights CurrentRights { get; } = new IOLicence.Rights();
        public static Service CurrentService { get; } = new Service();
        public static Utilisateur CurrentUser { get; } = new Utilisateur();

        /// <summary>
        /// Exécute l'instruction et retourne la clé de la ligne écrite.
        /// </summary>
        public static string Executer(Instruction Instruction)
        {
            var Parametres = Instruction.Valeurs.ToDictionary(v => "@" + v.Key, v => v.Value);
            if (Instruction.Type == TypeInstruction.Insert)
            {
                LienBase.Executer("INSERT INTO " + Instruction.Table + " (" + string.Join(", ", Instruction.Valeurs.Keys) + ") VALUES (" + string.Join(", ", Parametres.Keys) + ")", Parametres);
                return LienBase.Lire("SELECT last_insert_rowid()", null)[0][0];
            }
            Parametres["@reference"] = Instruction.Reference;
            string Condition = " WHERE " + Instruction.IdTable + " = @reference";
            if (Instruction.Type == TypeInstruction.Update)
                LienBase.Executer("UPDATE " + Instruction.Table + " SET " + string.Join(", ", Instruction.Valeurs.Keys.Select(k => k + " = @" + k)) + Condition, Parametres);
            else
                LienBase.Executer("DELETE FROM " + Instruction.Table + Condition, Parametres);
            return Instruction.Reference;
        }

        public class Service
        {
            public string NoReplicateur { get; set; } = "";
        }

        public class Utilisateur
        {
            public string No_Profil { get; set; } = "";
            public TokenKind ProfilToken { get; set; } = TokenKind.User;
        }

        public static class APIs
        {
            private static readonly Dictionary<Type, object> _Apis = new Dictionary<Type, object>();

            public static T GetApi<T>() where T : new()
            {
                lock (_Apis)
                {
                    if (!_Apis.ContainsKey(typeof(T)))
                        _Apis[typeof(T)] = new T();
                    return (T)_Apis[typeof(T)];
                }
            }
        }
    }

    public class Parametre
    {
        public static Parametre CurrentUser { get; } = new Parametre();
        public Parametres Params { get; } = new Parametres();

        public class Parametres
        {
            public Comportement LocalComportement { get; } = new Comportement();
        }

        public class Comportement
        {
            public int AlertDurationSec { get; set; } = 5;
        }
    }
}
