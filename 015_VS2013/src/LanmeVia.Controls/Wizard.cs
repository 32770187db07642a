using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LanmeVia.Controls
{
	/// <summary>
	/// The wizard of the licence client's forms: shows one of its WizardPages at a time, with
	/// Back / Next (Finish on the last page) / Cancel buttons below them.
	/// </summary>
	public class Wizard : UserControl
	{
		public delegate void BeforeSwitchPagesEventHandler(object sender, BeforeSwitchPagesEventArgs e);
		public delegate void AfterSwitchPagesEventHandler(object sender, AfterSwitchPagesEventArgs e);

		public class AfterSwitchPagesEventArgs : EventArgs
		{
			protected int oldIndex;
			protected int newIndex;

			public AfterSwitchPagesEventArgs(int oldIndex, int newIndex)
			{
				this.oldIndex = oldIndex;
				this.newIndex = newIndex;
			}

			public int OldIndex
			{
				get { return oldIndex; }
			}

			public int NewIndex
			{
				get { return newIndex; }
			}
		}

		/// <summary>Raised before a switch: a handler may cancel it or send it to another page.</summary>
		public class BeforeSwitchPagesEventArgs : AfterSwitchPagesEventArgs
		{
			public bool Cancel;

			public BeforeSwitchPagesEventArgs(int oldIndex, int newIndex)
				: base(oldIndex, newIndex)
			{
			}

			public new int NewIndex
			{
				get { return newIndex; }
				set { newIndex = value; }
			}
		}

		/// <summary>Pages slide in from the right when they are switched.</summary>
		public static bool Animate = false;

		public event BeforeSwitchPagesEventHandler BeforeSwitchPages;
		public event AfterSwitchPagesEventHandler AfterSwitchPages;

		private List<WizardPage> pages = new List<WizardPage>();
		private int selectedIndex = -1;
		private string nextStateID;
		private Panel buttonBar;
		private Button backButton;
		private Button nextButton;
		private Button cancelButton;

		public Wizard()
		{
			buttonBar = new Panel();
			buttonBar.Dock = DockStyle.Bottom;
			buttonBar.Height = 44;
			backButton = NewButton("backButton", "< &Back", 250);
			nextButton = NewButton("nextButton", "&Next >", 170);
			cancelButton = NewButton("cancelButton", "Cancel", 85);
			backButton.Click += delegate { GoBack(); };
			nextButton.Click += delegate { GoNext(); };
			cancelButton.Click += delegate { Finish(DialogResult.Cancel); };
			Controls.Add(buttonBar);
		}

		private Button NewButton(string name, string text, int right)
		{
			Button button = new Button();
			button.Name = name;
			button.Text = text;
			button.Size = new Size(75, 23);
			button.Anchor = AnchorStyles.Right | AnchorStyles.Top;
			button.Location = new Point(buttonBar.Width - right, 11);
			buttonBar.Controls.Add(button);
			return button;
		}

		/// <summary>The pages in their order; a WizardPage added to Controls joins them.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<WizardPage> Pages
		{
			get { return pages; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedIndex
		{
			get { return selectedIndex; }
			set { SwitchTo(value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WizardPage SelectedPage
		{
			get { return selectedIndex < 0 ? null : pages[selectedIndex]; }
		}

		/// <summary>The StateID of the page the next GoNext goes to, instead of the following one.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string NextStateID
		{
			get { return nextStateID; }
			set { nextStateID = value; }
		}

		public void GoNext()
		{
			int next = selectedIndex + 1;
			if (nextStateID != null)
			{
				next = pages.FindIndex(delegate(WizardPage p) { return p.StateID == nextStateID; });
				nextStateID = null;
			}
			if (next < 0 || next >= pages.Count)
				Finish(DialogResult.OK);
			else
				SwitchTo(next);
		}

		public void GoBack()
		{
			if (selectedIndex > 0)
				SwitchTo(selectedIndex - 1);
		}

		private void Finish(DialogResult result)
		{
			Form form = FindForm();
			if (form != null)
			{
				form.DialogResult = result;
				form.Close();
			}
		}

		private void SwitchTo(int index)
		{
			if (index < 0 || index >= pages.Count || index == selectedIndex)
				return;
			int old = selectedIndex;
			if (old >= 0)
			{
				BeforeSwitchPagesEventArgs before = new BeforeSwitchPagesEventArgs(old, index);
				if (BeforeSwitchPages != null)
					BeforeSwitchPages(this, before);
				if (before.Cancel || before.NewIndex < 0 || before.NewIndex >= pages.Count)
					return;
				index = before.NewIndex;
			}
			WizardPage page = pages[index];
			LayoutPage(page);
			page.BringToFront();
			if (Animate && old >= 0 && IsHandleCreated && Visible)
			{
				for (int left = page.Width; left > 0; left -= Math.Max(1, page.Width / 8))
				{
					page.Left = left;
					page.Visible = true;
					page.Update();
					Thread.Sleep(10);
				}
				page.Left = 0;
			}
			page.Visible = true;
			if (old >= 0)
				pages[old].Visible = false;
			selectedIndex = index;
			UpdateButtons();
			if (old >= 0 && AfterSwitchPages != null)
				AfterSwitchPages(this, new AfterSwitchPagesEventArgs(old, index));
		}

		private void UpdateButtons()
		{
			backButton.Enabled = selectedIndex > 0;
			nextButton.Text = selectedIndex == pages.Count - 1 ? "&Finish" : "&Next >";
		}

		private void LayoutPage(WizardPage page)
		{
			page.SetBounds(0, 0, ClientSize.Width, ClientSize.Height - buttonBar.Height);
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			WizardPage page = e.Control as WizardPage;
			if (page != null && !pages.Contains(page))
			{
				pages.Add(page);
				page.Visible = false;
				if (selectedIndex < 0)
					SwitchTo(0);
				UpdateButtons();
			}
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			foreach (WizardPage page in pages)
				LayoutPage(page);
		}
	}
}
