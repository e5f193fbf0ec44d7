using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PosiSpeedDialogTests
{
    /// <summary>
    /// Opens the dialog as the host does, and answers the windows it opens.
    /// </summary>
    internal static class DialogHost
    {
        // Axis 1 in unit 0 (um), axis 2 in pulse; acc/dec times 0 to 3 of 1000, 200, 300, 500 ms.
        internal const string PARAMETERS =
            "SelectAxisNo=0|SelectPosiNo=2|Unit=0|Unit=3|Degree10Times=0|Degree10Times=0|SpeedLimit=20000000|SpeedLimit=200000|" +
            "Acc0=1000|Acc0=1000|Acc1=200|Acc1=200|Acc2=300|Acc2=300|Acc3=500|Acc3=500|" +
            "Dec0=1000|Dec0=1000|Dec1=200|Dec1=200|Dec2=300|Dec2=300|Dec3=500|Dec3=500|" +
            "PosiData1=1,0,1,0,0,0,100000,500000,0,0,0,1|PosiData1=2,1,2,0,1,2,50000,123456,0,0,0,0|PosiData1=3,0,5,0,0,0,10000,1000,0,0,0,0|" +
            "PosiData2=1,0,1,0,2,3,1000,20000,0,0,0,1";

        //key=item lines split at '|'
        internal static Dictionary<string, List<string>> Input(string lines = PARAMETERS)
        {
            Dictionary<string, List<string>> input = new Dictionary<string, List<string>>();
            foreach (string line in lines.Split('|'))
            {
                string key = line.Substring(0, line.IndexOf('='));
                if (!input.ContainsKey(key))
                {
                    input.Add(key, new List<string>());
                }
                input[key].Add(line.Substring(line.IndexOf('=') + 1));
            }
            return input;
        }

        internal static PosiSpeedDialog Open(Dictionary<string, List<string>> input)
        {
            PosiSpeedDialog dialog = new PosiSpeedDialog();
            ((ISpecialToolDialog)dialog).Initialize(input);
            dialog.Show();
            Application.DoEvents();
            return dialog;
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the action; each window it opens besides the dialog goes to answer, which closes it
        /// (a message box is a form whose Text is the caption). Returns the windows' captions.
        /// </summary>
        internal static List<string> Answering(Action action, Action<Form> answer)
        {
            List<string> captions = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!(form is PosiSpeedDialog) && form.Visible)
                    {
                        captions.Add(form.Text);
                        answer(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return captions;
        }

        //Clicks the message box button with that text, or closes a window that has none
        internal static Action<Form> Click(string buttonText)
        {
            return form =>
            {
                Button button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == buttonText);
                if (button != null)
                {
                    button.PerformClick();
                }
                else
                {
                    form.Close();
                }
            };
        }

        //Runs the action, which must open no window
        internal static void Quietly(Action action)
        {
            Assert.Empty(Answering(action, Click("OK")));
        }
    }
}
