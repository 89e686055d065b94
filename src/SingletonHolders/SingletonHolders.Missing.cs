using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using PelviDex;

namespace SingletonHolders
{
    public sealed partial class EventHooks
    {
        /// <summary>The settings changed (the licence was asked again): the ribbon shows what the licence allows.</summary>
        public static void OnRevitEvent(object sender, EventArgs e)
        {
            if (RevitMainApp.ToolSettings.IsRegistered())
            {
                RevitMainApp.ApplyRibbonStates();
            }
            else
            {
                RevitMainApp.ResetRibbonStates();
            }
        }
    }

    internal sealed partial class AssemblyLoader
    {
        // The assemblies and resources these handlers would resolve are hidden resources; none ships, so none is found.
        private static Assembly cqy(object sender, ResolveEventArgs args) => null;

        private static Assembly cqw(object sender, ResolveEventArgs args) => null;

        private static string cqx(Assembly assembly) => assembly.FullName;
    }

    public sealed partial class RibbonIcons
    {
        private static BitmapSource csv(Assembly assembly, string name)
        {
            Stream stream = assembly.GetManifestResourceStream(name);
            return stream == null ? null : BitmapFrame.Create(stream);
        }
    }

    /// <summary>
    /// LoadFamilyCommand's dialog, showing what it read of the family (gdh).
    /// </summary>
    internal sealed class el : Form
    {
        public object gdh;
    }

    /// <summary>
    /// Asks the user to choose one of the options; returns its index, or -1 when the dialog is closed.
    /// </summary>
    internal static class ds
    {
        public static int fbv(string title, string message, List<string> options)
        {
            using (var form = new Form { Text = title, AutoSize = true, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoSize = true };
                panel.Controls.Add(new Label { Text = message, AutoSize = true });
                int choice = -1;
                for (int i = 0; i < options.Count; i++)
                {
                    int index = i;
                    var button = new Button { Text = options[i], AutoSize = true, DialogResult = DialogResult.OK };
                    button.Click += (s, e) => choice = index;
                    panel.Controls.Add(button);
                }
                form.Controls.Add(panel);
                return form.ShowDialog() == DialogResult.OK ? choice : -1;
            }
        }
    }

    // The work methods of these commands: their work is not in the code (README). The gated commands never reach theirs: the licence refuses first.
    public sealed partial class SetupCommand { private void RunSetup() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class LoadCommand { private void RunLoad() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class PurgeCommand { private void RunPurge() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ValidateAndLoadCommand
    {
        private bool cwb() => throw new NotImplementedException("its work is not in the code");
        private bool cwa() => throw new NotImplementedException("its work is not in the code");
    }
    public sealed partial class TransactionGroupCommand { private bool cwf() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class GroupedOperationCommand { private bool cwi() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ConditionalDialogCommand { private bool cwl() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ConditionalCheckCommand { private bool cwp() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ExportCommand { private bool cws() => throw new NotImplementedException("its work is not in the code"); }
    public sealed partial class ConditionalVerifyCommand { private bool cwv() => throw new NotImplementedException("its work is not in the code"); }
}
