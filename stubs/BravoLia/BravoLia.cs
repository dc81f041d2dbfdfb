// Stands in for the BravoLia file manager, which can't be had here. The connector reaches it only
// through UI Automation: a main window titled "BravoLia" and three text boxes, whose Names are their
// AutomationIds. Setting CurrentPathSet is how a folder is sent to it.
using System;
using System.Linq;
using System.Windows.Forms;

namespace BravoLia
{
	internal sealed class MainForm : Form
	{
		private readonly TextBox RecentFolders = new TextBox { Name = "RecentFolders", Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
		private readonly TextBox CurrentPathGet = new TextBox { Name = "CurrentPathGet", Dock = DockStyle.Top };
		private readonly TextBox CurrentPathSet = new TextBox { Name = "CurrentPathSet", Dock = DockStyle.Top };

		public MainForm()
		{
			Text = "BravoLia";
			Width = 600;
			Height = 300;
			// The last added docks first, so CurrentPathSet is the top box and RecentFolders fills the rest.
			Controls.Add(RecentFolders);
			Controls.Add(CurrentPathGet);
			Controls.Add(CurrentPathSet);
			CurrentPathGet.Text = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			CurrentPathSet.TextChanged += CurrentPathSet_TextChanged;
		}

		/// <summary>
		/// A trailing "#" (the connector's "stay") is dropped and environment variables are expanded;
		/// the folder becomes the current one and goes to the top of the recent ones unless listed.
		/// </summary>
		private void CurrentPathSet_TextChanged(object sender, EventArgs e)
		{
			string path = CurrentPathSet.Text;
			if (path.EndsWith("#")) path = path.Substring(0, path.Length - 1);
			path = Environment.ExpandEnvironmentVariables(path);
			if (path.Length == 0) return;
			CurrentPathGet.Text = path;
			if (!RecentFolders.Lines.Contains(path))
				RecentFolders.Text = RecentFolders.Text.Length == 0 ? path : path + Environment.NewLine + RecentFolders.Text;
		}

		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
