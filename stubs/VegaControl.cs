// Stand-in of the host's VegaControl: thin subclasses of the Windows Forms controls, and the mark
// of a control in error.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VegaControl
{
    public class VTabControl : TabControl { }
    public class VTabPage : TabPage { }
    public class VLabel : Label { }
    public class VGroupBox : GroupBox { }
    public class VRadioButton : RadioButton { }
    public class VSplitContainer : SplitContainer { }
    public class VPanel : Panel { }

    public class VCheckBox : CheckBox
    {
        public Image ImageFromIconPack
        {
            get { return Image; }
            set { Image = value; }
        }
    }

    public class VDateTimePicker : DateTimePicker
    {
        public event EventHandler DataChanged;

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            DataChanged?.Invoke(this, eventargs);
        }
    }

    /// <summary>
    /// Marque un contrôle en erreur ; le message est désigné par son numéro.
    /// </summary>
    public class VCtrlHotSpot
    {
        public static readonly Color Couleur = Color.MistyRose;

        public VCtrlHotSpot(Control Controle, int Message)
        {
            this.Message = Message;
            Controle.BackColor = Couleur;
        }

        public int Message { get; }
    }
}
