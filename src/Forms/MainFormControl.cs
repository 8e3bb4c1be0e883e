/*
 * Builds and shows the export-selection dialog in code, with the same positions, sizes and
 * captions as the designer-generated FormMain layout, and reports the outcome through a shared
 * static flag. RunForm creates every control, wires the views, clean-up, Continue and Cancel
 * buttons to the static handlers below, then blocks in ShowDialog until a handler closes the form.
 * Continue_Click and Cancel_Click write Globals.isCancelled, which callers read after RunForm
 * returns, because RunForm itself returns true on every path. The view list given to RunForm is
 * captured by a lambda and passed on to ExportViewFormControl.RunForm on each click of the views
 * Settings button.
 */
using Autodesk.Revit.UI;
using EvviTor.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace EvviTor.Forms
{
    /// <summary>
    /// Holds only static members, so no instance is needed; each RunForm call builds a fresh window
    /// and disposes it before returning.
    /// </summary>
    class MainFormControl
    {
        /// <summary>
        /// Static nested holder for state that must outlive the dialog, so code outside the form
        /// can read the result after the window is disposed.
        /// </summary>
        public static class Globals
        {
            /// <summary>
            /// Shared across the add-in because it is static. Continue_Click sets it to false when
            /// the dialog is confirmed, Cancel_Click to true when it is cancelled.
            /// </summary>
            public static bool isCancelled { get; set; }
        }
        #region Main Form
        /// <summary>
        /// Returns true whether the user continues or cancels; the choice is only visible through
        /// Globals.isCancelled. Closing the window by any means other than the two buttons runs
        /// neither handler, so isCancelled keeps the value it had before the call.
        /// </summary>
        public static bool RunForm(List<string> viewList)
        {
            #region Main Form Elements
            // A plain Form, not the FormMain class; the layout below copies the designer values by
            // hand, so a change made in the designer is not picked up here.
            var FormMain = new Form();

            Button LoadSettingsButton = new Button();
            Button SaveSettingsButton = new Button();
            Button ScheduleButton = new Button();

            GroupBox SelectionGroupBox = new GroupBox();
            CheckBox ExportModelCheckBox = new CheckBox();
            Button ExportModelSettingsButton = new Button();
            CheckBox ExportViewsCheckBox = new CheckBox();
            Button ExportViewsSettingsButton = new Button();
            CheckBox ModelCleanupCheckBox = new CheckBox();
            Button ModelCleanupSettingsButton = new Button();
            CheckBox TransmittalSheetCheckBox = new CheckBox();
            Button TransmittalSheetSettingsButton = new Button();
            CheckBox EmailExportCheckBox = new CheckBox();
            Button EmailOutputSettingsButton = new Button();
            CheckBox AddRevisionCheckBox = new CheckBox();

            Button ContinueButton = new Button();
            Button CancelButton = new Button();
            #endregion

            #region Main Form: Form Events
            #region Export Views
            // The lambda captures viewList, so every click passes the same list object that was
            // given to RunForm on to the view settings dialog.
            ExportViewsSettingsButton.Click += (sender, e) => ExportViewsSettings_Click(sender, e, viewList);
            #endregion

            #region Clean Model
            ModelCleanupSettingsButton.Click += (sender, e) => CleanModelSettings_Click(sender, e);
            #endregion
            #endregion

            #region Main Form: Form Appearance
            // With Font scaling, 6x13 is the font size the coordinates below were laid out for; on
            // a machine with a larger system font every position and size is scaled up by the same
            // ratio.
            FormMain.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            FormMain.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // 334 wide leaves an 11 pixel margin to the right of the group box and the Cancel
            // button, whose right edges both sit at 323 (110 + 213 and 248 + 75).
            FormMain.ClientSize = new System.Drawing.Size(334, 278);

            // Continue and Cancel are added straight to the form, not to the group box; their
            // click handlers depend on this because they take the form from the button's Parent.
            FormMain.Controls.Add(CancelButton);
            FormMain.Controls.Add(ContinueButton);
            FormMain.Controls.Add(SelectionGroupBox);
            FormMain.Controls.Add(ScheduleButton);
            FormMain.Controls.Add(SaveSettingsButton);
            FormMain.Controls.Add(LoadSettingsButton);
            FormMain.Icon = Resources.logo;
            FormMain.Name = "FormMain";
            FormMain.Text = "Model Exporter";

            // The three left-hand buttons are 39 high and spaced 45 apart (12, 57, 102), leaving a
            // 6 pixel gap between them.
            LoadSettingsButton.Location = new Point(12, 12);
            LoadSettingsButton.Name = "LoadSettingsButton";
            LoadSettingsButton.Size = new Size(91, 39);
            LoadSettingsButton.TabIndex = 0;
            // With TabStop off, pressing Tab never focuses these three buttons.
            LoadSettingsButton.TabStop = false;
            LoadSettingsButton.Text = "Load Export Settings";
            LoadSettingsButton.UseVisualStyleBackColor = true;

            SaveSettingsButton.Location = new Point(12, 57);
            SaveSettingsButton.Name = "SaveSettingsButton";
            SaveSettingsButton.Size = new Size(91, 39);
            SaveSettingsButton.TabIndex = 1;
            SaveSettingsButton.TabStop = false;
            SaveSettingsButton.Text = "Save Export Settings";
            SaveSettingsButton.UseVisualStyleBackColor = true;

            ScheduleButton.Location = new Point(12, 102);
            ScheduleButton.Name = "ScheduleButton";
            ScheduleButton.Size = new Size(91, 39);
            ScheduleButton.TabIndex = 2;
            ScheduleButton.TabStop = false;
            ScheduleButton.Text = "Schedule Export";
            ScheduleButton.UseVisualStyleBackColor = true;

            SelectionGroupBox.Controls.Add(AddRevisionCheckBox);
            SelectionGroupBox.Controls.Add(EmailOutputSettingsButton);
            SelectionGroupBox.Controls.Add(EmailExportCheckBox);
            SelectionGroupBox.Controls.Add(TransmittalSheetSettingsButton);
            SelectionGroupBox.Controls.Add(TransmittalSheetCheckBox);
            SelectionGroupBox.Controls.Add(ModelCleanupSettingsButton);
            SelectionGroupBox.Controls.Add(ModelCleanupCheckBox);
            SelectionGroupBox.Controls.Add(ExportViewsSettingsButton);
            SelectionGroupBox.Controls.Add(ExportViewsCheckBox);
            SelectionGroupBox.Controls.Add(ExportModelSettingsButton);
            SelectionGroupBox.Controls.Add(ExportModelCheckBox);
            // Child locations are relative to the group box, so a checkbox at x 6 sits at x 116 in
            // form coordinates.
            SelectionGroupBox.Location = new Point(110, 12);
            SelectionGroupBox.Name = "SelectionGroupBox";
            SelectionGroupBox.Size = new Size(213, 204);
            SelectionGroupBox.TabIndex = 3;
            SelectionGroupBox.TabStop = false;
            SelectionGroupBox.Text = "Export Selection";


            AddRevisionCheckBox.AutoSize = true;
            // Checkbox rows are 29 pixels apart (25, 54, 83, 112, 141, 170); this last row has no
            // Settings button beside it.
            AddRevisionCheckBox.Location = new Point(6, 170);
            AddRevisionCheckBox.Name = "AddRevisionCheckBox";
            AddRevisionCheckBox.Size = new Size(89, 17);
            // Inside the group box the tab order alternates checkbox then its Settings button, so
            // each even index is a checkbox and the next odd index is its button.
            AddRevisionCheckBox.TabIndex = 10;
            AddRevisionCheckBox.Text = "Add Revision";
            AddRevisionCheckBox.UseVisualStyleBackColor = true;

            // Each Settings button is placed 4 pixels above its checkbox (137 against 141) so that
            // the 23 high button and the 17 high checkbox line up on the same row.
            EmailOutputSettingsButton.Location = new Point(120, 137);
            EmailOutputSettingsButton.Name = "EmailOutputSettingsButton";
            EmailOutputSettingsButton.Size = new Size(75, 23);
            EmailOutputSettingsButton.TabIndex = 9;
            EmailOutputSettingsButton.Text = "Settings";
            EmailOutputSettingsButton.UseVisualStyleBackColor = true;

            EmailExportCheckBox.AutoSize = true;
            EmailExportCheckBox.Location = new Point(6, 141);
            EmailExportCheckBox.Name = "EmailExportCheckBox";
            EmailExportCheckBox.Size = new Size(86, 17);
            EmailExportCheckBox.TabIndex = 8;
            EmailExportCheckBox.Text = "Email Output";
            EmailExportCheckBox.UseVisualStyleBackColor = true;

            TransmittalSheetSettingsButton.Location = new Point(120, 108);
            TransmittalSheetSettingsButton.Name = "TransmittalSheetSettingsButton";
            TransmittalSheetSettingsButton.Size = new Size(75, 23);
            TransmittalSheetSettingsButton.TabIndex = 7;
            TransmittalSheetSettingsButton.Text = "Settings";
            TransmittalSheetSettingsButton.UseVisualStyleBackColor = true;

            TransmittalSheetCheckBox.AutoSize = true;
            TransmittalSheetCheckBox.Location = new Point(6, 112);
            TransmittalSheetCheckBox.Name = "TransmittalSheetCheckBox";
            TransmittalSheetCheckBox.Size = new Size(108, 17);
            TransmittalSheetCheckBox.TabIndex = 6;
            TransmittalSheetCheckBox.Text = "Transmittal Sheet";
            TransmittalSheetCheckBox.UseVisualStyleBackColor = true;

            ModelCleanupSettingsButton.Location = new Point(120, 79);
            ModelCleanupSettingsButton.Name = "ModelCleanupSettingsButton";
            ModelCleanupSettingsButton.Size = new Size(75, 23);
            ModelCleanupSettingsButton.TabIndex = 5;
            ModelCleanupSettingsButton.Text = "Settings";
            ModelCleanupSettingsButton.UseVisualStyleBackColor = true;

            ModelCleanupCheckBox.AutoSize = true;
            ModelCleanupCheckBox.Location = new Point(6, 83);
            ModelCleanupCheckBox.Name = "ModelCleanupCheckBox";
            ModelCleanupCheckBox.Size = new Size(100, 17);
            ModelCleanupCheckBox.TabIndex = 4;
            ModelCleanupCheckBox.Text = "Model Clean-up";
            ModelCleanupCheckBox.UseVisualStyleBackColor = true;

            ExportViewsSettingsButton.Location = new Point(120, 50);
            ExportViewsSettingsButton.Name = "ExportViewsSettingsButton";
            ExportViewsSettingsButton.Size = new Size(75, 23);
            ExportViewsSettingsButton.TabIndex = 3;
            ExportViewsSettingsButton.Text = "Settings";
            ExportViewsSettingsButton.UseVisualStyleBackColor = true;

            ExportViewsCheckBox.AutoSize = true;
            ExportViewsCheckBox.Location = new Point(6, 54);
            ExportViewsCheckBox.Name = "ExportViewsCheckBox";
            ExportViewsCheckBox.Size = new Size(87, 17);
            ExportViewsCheckBox.TabIndex = 2;
            ExportViewsCheckBox.Text = "Export Views";
            ExportViewsCheckBox.UseVisualStyleBackColor = true;

            ExportModelSettingsButton.Location = new Point(120, 21);
            ExportModelSettingsButton.Name = "ExportModelSettingsButton";
            ExportModelSettingsButton.Size = new Size(75, 23);
            ExportModelSettingsButton.TabIndex = 1;
            ExportModelSettingsButton.Text = "Settings";
            ExportModelSettingsButton.UseVisualStyleBackColor = true;

            ExportModelCheckBox.AutoSize = true;
            ExportModelCheckBox.Location = new Point(6, 25);
            ExportModelCheckBox.Name = "ExportModelCheckBox";
            ExportModelCheckBox.Size = new Size(88, 17);
            ExportModelCheckBox.TabIndex = 0;
            ExportModelCheckBox.Text = "Export Model";
            ExportModelCheckBox.UseVisualStyleBackColor = true;

            // The handler closes the form through DialogResult and Close, which ends the blocking
            // ShowDialog call below.
            ContinueButton.Click += (sender, e) => Continue_Click(sender, e);
            ContinueButton.Location = new Point(167, 239);
            ContinueButton.Name = "ContinueButton";
            ContinueButton.Size = new Size(75, 23);
            ContinueButton.TabIndex = 4;
            ContinueButton.Text = "Continue";
            ContinueButton.UseVisualStyleBackColor = true;

            CancelButton.Click += (sender, e) => Cancel_Click(sender, e);
            CancelButton.Location = new Point(248, 239);
            CancelButton.Name = "CancelButton";
            CancelButton.Size = new Size(75, 23);
            CancelButton.TabIndex = 5;
            CancelButton.Text = "Cancel";
            CancelButton.UseVisualStyleBackColor = true;
            // This resumes and lays out the form before the group box, the reverse of the
            // designer's order.
            FormMain.ResumeLayout(false);
            FormMain.PerformLayout();
            SelectionGroupBox.ResumeLayout(false);
            SelectionGroupBox.PerformLayout();
            #endregion
            // Blocks until one of the handlers closes the form; because the window was shown
            // modally, Close only hides it and the explicit Dispose afterwards releases it.
            FormMain.ShowDialog();
            FormMain.Dispose();
            return true;
        }

        /// <summary>
        /// Marks the dialog as confirmed: setting DialogResult on a modal form is enough to end
        /// ShowDialog, and the shared flag is cleared so callers proceed with the export.
        /// </summary>
        private static void Continue_Click(object sender, EventArgs e)
        {
            // The cast only succeeds while the button sits directly on the form; if it were moved
            // into the group box, Parent would be the GroupBox, the as-cast would yield null and
            // the next line would throw.
            var Form = (((Control)sender).Parent as Form);
            Form.DialogResult = DialogResult.OK;
            Globals.isCancelled = false;

            Form.Close();
            // The path is built from the folder holding the executing assembly, so a Data folder
            // must be deployed beside it; File.ReadAllLines throws if LegacySettings is not there,
            // and this runs inside the click event after Close has been requested.
            string[] Settings = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Data\\LegacySettings"));
        }

        /// <summary>
        /// Marks the dialog as abandoned, setting the shared flag that callers check after RunForm
        /// returns true.
        /// </summary>
        private static void Cancel_Click(object sender, EventArgs e)
        {
            // Same precondition as Continue_Click: the button's Parent must be the form itself or
            // this yields null.
            var Form = (((Control)sender).Parent as Form);
            Form.DialogResult = DialogResult.Cancel;
            Globals.isCancelled = true;

            Form.Close();
        }

        /// <summary>
        /// Extra viewList parameter lets the handler be attached through a lambda that supplies
        /// data the standard EventHandler signature cannot carry.
        /// </summary>
        private static void ExportViewsSettings_Click(object sender, EventArgs e, List<string> viewList)
        {
            ExportViewFormControl.RunForm(viewList);
        }

        private static void CleanModelSettings_Click(object sender, EventArgs e)
        {
            // Opens the clean-up dialog modally on top of the export dialog, which stays blocked
            // until the clean-up window closes.
            new FormModelClean().ShowDialog();
        }

        /// <summary>
        /// The trailing Button parameter means these must be attached through a lambda, as with the
        /// views handler, passing the button whose colours change.
        /// </summary>
        private static void OnMouseEnterButton(object sender, EventArgs e, Button button)
        {
            // Hover colours: blue background with white text; the border colour only shows when
            // the button uses a flat style.
            button.BackColor = Color.RoyalBlue;
            button.ForeColor = Color.White;
            button.FlatAppearance.BorderColor = Color.Green;
        }

        private static void OnMouseExitButton(object sender, EventArgs e, Button button)
        {
            // Restores a light blue background and black text; the border colour set on enter is
            // left as it is.
            button.BackColor = Color.SkyBlue;
            button.ForeColor = Color.Black;
        }
        #endregion
    }
}
