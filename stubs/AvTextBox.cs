// Stand-in of the host's AvTextBox: the key of a row of a host table, checked against that table.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LienSGBDM.SGBDM;

namespace AvTextBox
{
    public class AvRechFile : TextBox
    {
        public enum table
        {
            replicateurs,
            profils
        }

        public table TableToUse { get; set; }
        public Size FormSize { get; set; }
        public string IgnoreRef { get; set; }

        public string Choix
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Vrai quand Choix est une clé de la table ; sinon le champ est marqué si Marquer.
        /// </summary>
        public bool CheckMustExist(bool Marquer)
        {
            string Cle = TableToUse == table.profils ? "no_profil" : "no_replicateur";
            var Parametres = new Dictionary<string, object> { { "@choix", Choix } };
            bool Existe = LienBase.Lire("SELECT COUNT(*) FROM " + TableToUse + " WHERE " + Cle + " = @choix", Parametres)[0][0] != "0";
            if (!Existe && Marquer)
                new VegaControl.VCtrlHotSpot(this, 0);
            return Existe;
        }
    }
}
