using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IOLMasterTool.Tests
{
    // Tests that create controls or answer dialogs join this collection: one at a time on the display.
    [CollectionDefinition("GUI", DisableParallelization = true)]
    public class GuiCollection
    {
    }

    // Answers the modal dialogs (file choosers, message boxes) that the code under test opens on the test's thread.
    // Under Mono they are managed Forms; a WinForms timer started here ticks inside their modal loop.
    public static class DialogAnswer
    {
        /// <summary>
        /// Static and shared; the GUI collection runs its tests one at a time, so only one test
        /// queues answers at once.
        /// </summary>
        private static readonly Queue<string[]> coAnswers_m = new Queue<string[]>();
        private static readonly List<Form> coAnswered_m = new List<Form>();
        private static Timer coTimer_m;

        // Queues the answer to the next dialog: types coText_p (e.g. a file path) into its editable box if given,
        // then presses the button labelled coButton_p ("Open", "Save", "OK", "Yes", ...). Dialogs get answers in order.
        public static void Next(string coButton_p, string coText_p = null)
        {
            coAnswers_m.Enqueue(new[] { coButton_p, coText_p });
            if (coTimer_m == null)
            {
                // Started lazily on the first queued answer and disposed once the queue is empty;
                // polls every 50 ms.
                coTimer_m = new Timer { Interval = 50 };
                coTimer_m.Tick += Tick;
                coTimer_m.Start();
            }
        }

        private static void Tick(object sender, EventArgs e)
        {
            // The newest visible modal form not already answered; a dialog that is still closing
            // is never answered twice.
            Form coDialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !coAnswered_m.Contains(f));
            if (coDialog == null)
            {
                return;
            }
            coAnswered_m.Add(coDialog);
            string[] acoAnswer = coAnswers_m.Dequeue();
            if (coAnswers_m.Count == 0)
            {
                coTimer_m.Dispose();
                coTimer_m = null;
            }
            List<Control> coControls = coDialog.Controls.Cast<Control>().ToList();
            // Count is re-read on each pass, so the children appended here are walked too,
            // reaching every nested control.
            for (int i = 0; i < coControls.Count; i++)
            {
                coControls.AddRange(coControls[i].Controls.Cast<Control>());
            }
            if (acoAnswer[1] != null)
            {
                // First throws if the dialog has no editable box; DropDownList combos are skipped
                // because their text cannot be typed.
                coControls.First(c => c is TextBox || (c as ComboBox)?.DropDownStyle == ComboBoxStyle.DropDown).Text = acoAnswer[1];
            }
            // "&" is removed because it only marks the mnemonic in the label. With no matching
            // button, the dialog is closed instead.
            Button coButton = coControls.OfType<Button>().FirstOrDefault(b => b.Visible && b.Text.Replace("&", "") == acoAnswer[0]);
            // press after this tick returns, so that a dialog the press opens gets the next answer
            coDialog.BeginInvoke((Action)(() => { if (coButton != null) coButton.PerformClick(); else coDialog.Close(); }));
        }
    }
}
