/*
 * A fixed-size dialog whose OK button, also the accept button, closes it with DialogResult.OK; the
 * message has no field of its own and lives only in the read-only scrolling text box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MGD3Config
{
    // Shows an error message in full, in a read-only scrolling text box
    public class ErrorDialog : Form
    {
        // Designer members
        private TextBox tbMessage;
        private Button  btnOK;

        // Constructor
        public ErrorDialog()
        {
            InitializeComponent();
        }

        // The message shown
        public String ErrorMessage
        {
            // Reads straight from the text box, so the message is whatever text the box currently
            // holds.
            get { return tbMessage.Text; }
            set { tbMessage.Text = value; }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tbMessage = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            //
            // tbMessage
            //
            this.tbMessage.Location = new Point(12, 12);
            this.tbMessage.Multiline = true;
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.ReadOnly = true;
            this.tbMessage.ScrollBars = ScrollBars.Vertical;
            this.tbMessage.Size = new Size(360, 200);
            this.tbMessage.TabIndex = 1;
            //
            // btnOK
            //
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(297, 226);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // ErrorDialog
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 261);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Mungyodance 3 Error";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
