// Plays the host, the engineering tool that loads the dialog (not here): it reads a file of
// key=item lines into the host's dictionary, shows the dialog and prints its output the same way.
using System;
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Dictionary<string, List<string>> input = new Dictionary<string, List<string>>();
        foreach (string line in File.ReadAllLines(args[0]))
        {
            int pos = line.IndexOf('=');
            if (pos > 0)
            {
                string key = line.Substring(0, pos).Trim();
                if (!input.ContainsKey(key))
                {
                    input.Add(key, new List<string>());
                }
                input[key].Add(line.Substring(pos + 1).Trim());
            }
        }

        using (PosiSpeedDialog dialog = new PosiSpeedDialog())
        {
            ISpecialToolDialog tool = dialog;
            tool.Initialize(input);
            dialog.ShowDialog();
            foreach (KeyValuePair<string, List<string>> pair in tool.GetOutputData())
            {
                foreach (string item in pair.Value)
                {
                    Console.WriteLine(pair.Key + "=" + item);
                }
            }
            tool.Terminate();
        }
    }
}
