// Stand-in of the host's Listes: a list of check boxes drawn from its items; a click on a row
// flips its check box.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Listes
{
    public class BListViewModule
    {
        public BListViewModule(object donnee)
        {
            this.donnee = donnee;
        }

        public object donnee;
        public CheckState Check;
    }

    public class BListViewItem
    {
        public BListViewItem(params BListViewModule[] data)
        {
            this.data = data;
        }

        public BListViewModule[] data;
    }

    public class BListViewItemCollection : List<BListViewItem> { }

    public class EventArgsCheckBox : EventArgs { }

    public class BColumnHeader
    {
        public bool CheckBox { get; set; }
        public Font ColFont { get; set; }
        public Color ColForeColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Image IconPackImg { get; set; }
        public BListView ListView { get; set; }
        public Rectangle MargeColumn { get; set; }
        public Font SFont { get; set; }
        public string Text { get; set; }
        public int Width { get; set; }
    }

    public class BListView : ScrollableControl
    {
        public BListView()
        {
            DoubleBuffered = true;
            AutoScroll = true;
        }

        public BListViewItemCollection Items { get; } = new BListViewItemCollection();
        public List<BColumnHeader> Columns { get; } = new List<BColumnHeader>();

        public event EventHandler<EventArgsCheckBox> EvCheckBoxChange;

        public Color BackColor_ligne1 { get; set; }
        public Color BackColor_ligne2 { get; set; }
        public Color ColorDisable { get; set; }
        public Color ColorFondTotal { get; set; }
        public Color ColorGrille { get; set; }
        public Color ColorPreSelectFond { get; set; }
        public Color ColorSelectContour { get; set; }
        public Color ColorSelectFond { get; set; }
        public Color ColorTotal { get; set; }
        public Color ForeColor_ligne1 { get; set; }
        public Color ForeColor_ligne2 { get; set; }
        public bool isRGPD { get; set; }
        public bool Metro { get; set; }
        public int TailleHeader { get; set; }
        public int Tailleligne { get; set; }
        public int TailleSupHeader { get; set; }
        public BColumnHeader TreeColumn { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            AutoScrollMinSize = new Size(0, TailleHeader + Items.Count * Tailleligne);
            e.Graphics.Clear(ColorFondTotal);
            for (int i = 0; i < Items.Count; i++)
            {
                var Ligne = new Rectangle(0, TailleHeader + i * Tailleligne + AutoScrollPosition.Y, ClientSize.Width, Tailleligne);
                using (var Fond = new SolidBrush(i % 2 == 0 ? BackColor_ligne1 : BackColor_ligne2))
                    e.Graphics.FillRectangle(Fond, Ligne);
                ControlPaint.DrawCheckBox(e.Graphics, 2, Ligne.Y + 2, Tailleligne - 4, Tailleligne - 4,
                    (Items[i].data[0].Check == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? 0 : ButtonState.Inactive));
                TextRenderer.DrawText(e.Graphics, Convert.ToString(Items[i].data[0].donnee), Font,
                    new Rectangle(Tailleligne, Ligne.Y, ClientSize.Width - Tailleligne, Tailleligne),
                    Enabled ? (i % 2 == 0 ? ForeColor_ligne1 : ForeColor_ligne2) : ColorDisable, TextFormatFlags.VerticalCenter);
            }
            var Entete = new Rectangle(0, 0, ClientSize.Width, TailleHeader);
            ControlPaint.DrawButton(e.Graphics, Entete, ButtonState.Flat);
            if (Columns.Count > 0)
                TextRenderer.DrawText(e.Graphics, Columns[0].Text, Font, Entete, Enabled ? ForeColor : ColorDisable, TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int Index = (e.Y - TailleHeader - AutoScrollPosition.Y) / Tailleligne;
            if (e.Y < TailleHeader || Index >= Items.Count)
                return;
            var Module = Items[Index].data[0];
            Module.Check = Module.Check == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            Invalidate();
            EvCheckBoxChange?.Invoke(this, new EventArgsCheckBox());
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }
    }
}
