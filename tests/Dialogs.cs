using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Answers every message box that the action opens with the given result, and counts them.
    /// </summary>
    static class Dialogs
    {
        public static int Answer(DialogResult answer, Action action)
        {
            var answered = new HashSet<Form>();
            EventHandler idle = (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    answered.Add(form);
                    form.DialogResult = answer;
                }
            };
            Application.Idle += idle;
            try { action(); }
            finally { Application.Idle -= idle; }
            return answered.Count;
        }
    }
}
