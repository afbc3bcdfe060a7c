// Stand-in of the host's DesignProgress: a treatment whose procedure runs off the user-interface
// thread and whose completion runs back on the owner window's thread.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using TemplateObjet;

namespace DesignProgress
{
    public delegate void TraitmentCompleteHandler(Traitment t, Exception e, ref bool ExceptionHandled);

    public class Traitment
    {
        public string Title { get; set; }
        public Statistiques Stats { get; } = new Statistiques();

        public event EventHandler TraitmentProc;
        public event TraitmentCompleteHandler TraitmentComplete;

        public void BeginExecute(Form Owner)
        {
            new Thread(() =>
            {
                Exception Erreur = null;
                try
                {
                    TraitmentProc?.Invoke(this, EventArgs.Empty);
                }
                catch (Exception e)
                {
                    Erreur = e;
                }
                Owner.BeginInvoke((Action)(() =>
                {
                    bool Handled = false;
                    TraitmentComplete?.Invoke(this, Erreur, ref Handled);
                    if (Erreur != null && !Handled)
                        MessageBox.Show(Owner, Erreur.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }) { IsBackground = true }.Start();
        }

        public class Statistiques
        {
            public List<ProgressStep> Steps { get; } = new List<ProgressStep>();

            public void AddStep(ProgressStep Step)
            {
                Steps.Add(Step);
            }
        }
    }
}
