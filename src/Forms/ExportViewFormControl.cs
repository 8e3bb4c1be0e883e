/*
 * Builds a modal dialog entirely in code, with a checked list filled from the caller's view names,
 * DWF and FBX tick boxes, and an OK button. Globals carries the two ticks both ways, so the dialog
 * opens with the last accepted choice, and closing it any way other than OK leaves Globals as it
 * was.
 */
using EvviTor.Properties;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvviTor.Forms
{
    /// <summary>
    /// Builds and shows the export views settings dialog in code, as MainFormControl builds the
    /// main dialog.
    /// </summary>
    static class ExportViewFormControl
    {
        /// <summary>
        /// Blocks until the dialog closes. OK writes the DWF and FBX ticks to Globals.
        /// </summary>
        public static void RunForm(List<string> viewList)
        {
            var ExportViewForm = new Form();
            CheckedListBox ViewCheckedListBox = new CheckedListBox();
            CheckBox DwfCheckBox = new CheckBox();
            CheckBox FbxCheckBox = new CheckBox();
            Button OKButton = new Button();

            // With font scaling, the pixel positions below were laid out for a 6×13 font and are
            // scaled by the ratio of the actual font to it.
            ExportViewForm.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ExportViewForm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ExportViewForm.ClientSize = new System.Drawing.Size(284, 278);
            // The order of these Add calls sets the z-order only; the tab order comes from the
            // TabIndex values set below.
            ExportViewForm.Controls.Add(OKButton);
            ExportViewForm.Controls.Add(FbxCheckBox);
            ExportViewForm.Controls.Add(DwfCheckBox);
            ExportViewForm.Controls.Add(ViewCheckedListBox);
            ExportViewForm.Icon = Resources.logo;
            ExportViewForm.Name = "ExportViewForm";
            ExportViewForm.Text = "Export Views";

            // One click toggles a tick instead of first selecting the row. An empty list gives an
            // empty box, and a null list throws at ToArray.
            ViewCheckedListBox.CheckOnClick = true;
            ViewCheckedListBox.Items.AddRange(viewList.ToArray());
            ViewCheckedListBox.Location = new Point(12, 12);
            ViewCheckedListBox.Name = "ViewCheckedListBox";
            ViewCheckedListBox.Size = new Size(260, 199);
            ViewCheckedListBox.TabIndex = 0;

            DwfCheckBox.AutoSize = true;
            // Seeded from Globals, so reopening the dialog shows the last value accepted with OK.
            DwfCheckBox.Checked = Globals.dwfTicked;
            DwfCheckBox.Location = new Point(12, 220);
            DwfCheckBox.Name = "DwfCheckBox";
            DwfCheckBox.Size = new Size(51, 17);
            DwfCheckBox.TabIndex = 1;
            DwfCheckBox.Text = "DWF";
            DwfCheckBox.UseVisualStyleBackColor = true;

            FbxCheckBox.AutoSize = true;
            FbxCheckBox.Checked = Globals.fbxTicked;
            FbxCheckBox.Location = new Point(69, 220);
            FbxCheckBox.Name = "FbxCheckBox";
            FbxCheckBox.Size = new Size(46, 17);
            FbxCheckBox.TabIndex = 2;
            FbxCheckBox.Text = "FBX";
            FbxCheckBox.UseVisualStyleBackColor = true;

            // Globals is written before DialogResult is set, because setting DialogResult on a
            // modal form closes it and lets ShowDialog return.
            OKButton.Click += (sender, e) =>
            {
                Globals.dwfTicked = DwfCheckBox.Checked;
                Globals.fbxTicked = FbxCheckBox.Checked;
                ExportViewForm.DialogResult = DialogResult.OK;
            };
            OKButton.Location = new Point(197, 243);
            OKButton.Name = "OKButton";
            OKButton.Size = new Size(75, 23);
            OKButton.TabIndex = 3;
            OKButton.Text = "OK";
            OKButton.UseVisualStyleBackColor = true;
            // The returned DialogResult is not read, so callers can learn the outcome only through
            // Globals.
            ExportViewForm.ShowDialog();
        }
    }
}
