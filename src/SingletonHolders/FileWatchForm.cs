/*
 * Declares a form that keeps a file system watcher, the current file, its lines, a list of points
 * and an import result as private state, where the constructor builds its controls and Dispose
 * releases the component container first.
 */
using System.ComponentModel;
using System.Windows.Forms;
using JalreTec;
using System.Collections.Generic;
using System.IO;

namespace SingletonHolders
{
	public sealed partial class FileWatchForm : Form
	{
		private List<DevicePoint> points = new List<DevicePoint>();

		private FileSystemWatcher watcher;

		private List<string> lines = new List<string>();

		private FileInfo currentFile;

		private ImportResult importResult;

		private IContainer components;

		private Label messageLabel;

		private TextBox logTextBox;

		public FileWatchForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
	}
}
