// Stand-in of the host's AvControl: the tree of items by category (Categoriseur) and the list of
// the report's recipients (IMailDestinataires).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TemplateObjet.Interfaces;

namespace AvControl
{
    public class Categoriseur : UserControl
    {
        private readonly TreeView _Arbre = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly List<ICategorizableItem> _Items = new List<ICategorizableItem>();

        public Categoriseur()
        {
            Controls.Add(_Arbre);
            _Arbre.AfterSelect += (s, e) =>
            {
                // Only the user's choice raises SelectedChange: not a selection made by the code,
                // nor the one that the tree raises again when its handle is made.
                if (e.Action != TreeViewAction.Unknown)
                    SelectedChange?.Invoke(this, EventArgs.Empty);
            };
        }

        public event EventHandler SelectedChange;

        // L'arbre couvre tout le contrôle : il porte sa couleur de fond (celle de VCtrlHotSpot).
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            _Arbre.BackColor = BackColor;
        }

        public string ImgDefaultDossier { get; set; }

        public ICategorizableItem SelectedItem
        {
            get { return _Arbre.SelectedNode?.Tag as ICategorizableItem; }
            set
            {
                _Arbre.SelectedNode = value == null ? null : Noeud(value.Id);
                SelectedChange?.Invoke(this, EventArgs.Empty);
            }
        }

        public void AddItem(IOLicence.Rights Droits, ICategorizableItem Item)
        {
            _Items.Add(Item);
        }

        public void GenListe()
        {
            _Arbre.Nodes.Clear();
            foreach (var Categorie in _Items.GroupBy(i => i.Category))
            {
                var Dossier = _Arbre.Nodes.Add(Categorie.Key);
                foreach (var Item in Categorie)
                    Dossier.Nodes.Add(new TreeNode(Item.Name) { Tag = Item });
            }
            _Arbre.ExpandAll();
        }

        /// <summary>
        /// Sélectionne l'élément sans lever SelectedChange ; retourne false s'il est absent.
        /// </summary>
        public bool SelectedEntry(string Id)
        {
            var Trouve = Noeud(Id);
            if (Trouve == null)
                return false;
            _Arbre.SelectedNode = Trouve;
            return true;
        }

        private TreeNode Noeud(string Id)
        {
            return _Arbre.Nodes.Cast<TreeNode>().SelectMany(d => d.Nodes.Cast<TreeNode>()).FirstOrDefault(n => ((ICategorizableItem)n.Tag).Id == Id);
        }
    }

    public class IMailDestinataires : UserControl
    {
        private readonly ListBox _Liste = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly TextBox _Saisie = new TextBox { Dock = DockStyle.Top };

        public IMailDestinataires()
        {
            Controls.Add(_Liste);
            Controls.Add(_Saisie);
            // Entrée ajoute le destinataire saisi, Suppr retire celui qui est sélectionné.
            _Saisie.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && _Saisie.Text.Trim() != "")
                {
                    _Liste.Items.Add(_Saisie.Text.Trim());
                    _Saisie.Clear();
                }
            };
            _Liste.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Delete && _Liste.SelectedIndex >= 0)
                    _Liste.Items.RemoveAt(_Liste.SelectedIndex);
            };
        }

        public void SetDestinatairesList(string Liste)
        {
            _Liste.Items.Clear();
            _Liste.Items.AddRange(Liste.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
        }

        public void AddDestinataireWithNo(string NoProfil)
        {
            _Liste.Items.Add(NoProfil);
        }

        public string GetDestinatairesList()
        {
            return string.Join(";", _Liste.Items.Cast<string>());
        }
    }
}
