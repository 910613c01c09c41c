/*
 * Builds one help text from ReportText entries and shows it in a read-only form. It starts with
 * the standard-limits heading, then adds a title and content pair for each of six topics, in the
 * order listed, with a blank line after each pair. The result fills a vertically scrolling
 * multiline TextBox docked across a 640 by 480 form that is centred on its parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALMETRA.weldeVan
{
    /// <summary>
    /// Help of the report selection: the standard limits that ReportText holds, in one read-only text.
    /// </summary>
    public class SimpleHelpDialog : Form
    {
        public SimpleHelpDialog(bool isEnglish)
        {
            string[] topics = { "VoltageDeviation", "HarmonicVoltage", "HarmonicCurrent", "VoltageUnbalance", "Flicker", "Frequency" };
            string text = ReportText.Get("Section_StandardLimits", isEnglish) + Environment.NewLine + Environment.NewLine;
            foreach (string topic in topics)
            {
                // The keys are put together from the topic, so "Flicker" looks up
                // "Std_Flicker_Title" and "Std_Flicker_Content".
                text += ReportText.Get("Std_" + topic + "_Title", isEnglish) + Environment.NewLine
                      + ReportText.Get("Std_" + topic + "_Content", isEnglish) + Environment.NewLine + Environment.NewLine;
            }

            Text = ReportText.Get("Section_StandardLimits", isEnglish);
            Size = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
            // The text is cut down to bare "\n" first and then widened to Environment.NewLine, so
            // any existing "\r\n" does not turn into "\r\r\n". The multiline TextBox only breaks
            // lines at the full newline sequence.
            Controls.Add(new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                Text = text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine)
            });
        }
    }
}
