using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SingletonHolders
{
    public sealed partial class FileWatchForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            messageLabel = new Label { Name = "messageLabel", Text = "messageLabel", Dock = DockStyle.Top, AutoSize = true };
            logTextBox = new TextBox { Name = "logTextBox", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
            Controls.Add(logTextBox);
            Controls.Add(messageLabel);
            ClientSize = new Size(480, 320);
            Text = "FileWatchForm";
        }
    }
}
