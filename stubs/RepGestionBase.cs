// Stand-in of the host's RepGestionBase: the replicated instruction (one insert, update or delete
// of one row) and the interfaces of the task types' options controls.
using System;
using System.Collections.Generic;

namespace RepGestionBase.Replication
{
    public enum TypeInstruction
    {
        Insert,
        Update,
        Delete
    }

    public class Instruction
    {
        public Instruction(TypeInstruction Type, string Table, string IdTable, string Reference)
        {
            this.Type = Type;
            this.Table = Table;
            this.IdTable = IdTable;
            this.Reference = Reference;
        }

        public TypeInstruction Type { get; }
        public string Table { get; }
        public string IdTable { get; }
        public string Reference { get; }
        public Dictionary<string, object> Valeurs { get; } = new Dictionary<string, object>();
    }
}

namespace RepGestionBase.Utilitaire.TacheCron
{
    public interface ICronConfControl
    {
        void PostData(string NoProfil);
        string SaveToString();
        void LoadFromString(string Config);
    }

    public interface ICronConfControlPlus : ICronConfControl
    {
        void SetLastExecution(DateTime LastExecution);
    }
}
