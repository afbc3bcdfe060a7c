// Stand-in of the host's AvForm: the date field (AvDate) and the alert window that closes itself.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AvForm
{
    public class AvDate : DateTimePicker
    {
        public AvDate()
        {
            Format = DateTimePickerFormat.Short;
        }

        public event EventHandler DataChanged;

        public DateTime Date
        {
            get { return Value; }
            set { Value = value; }
        }

        public DateTime? DateMin
        {
            get { return MinDate == DateTimePicker.MinimumDateTime ? (DateTime?)null : MinDate; }
            set { MinDate = value ?? DateTimePicker.MinimumDateTime; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            DataChanged?.Invoke(this, eventargs);
        }
    }

    public class GeneralAlertWindow : Form
    {
        public GeneralAlertWindow(string Title, string Message, int DurationSec)
        {
            Text = Title;
            ClientSize = new Size(420, 90);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Controls.Add(new Label { Text = Message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            var Minuterie = new Timer { Interval = DurationSec * 1000 };
            Minuterie.Tick += (s, e) => { Minuterie.Dispose(); Close(); };
            Minuterie.Start();
            Show();
        }
    }
}
