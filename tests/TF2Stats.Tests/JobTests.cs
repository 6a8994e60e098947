/*
 * Drives the real form end to end through FormHarness: loading a stats file, the three group-by
 * layouts, the personal records list, manual and timed reloading, settings that survive an exit,
 * and the tray. Each test opens its own form with fresh settings, except the restore half of the
 * exit test. Its input comes from StatsFile, written to the temp folder. The play times are in
 * seconds: for example, 3725 seconds shows as 01:02:05. Tests never run in parallel because they
 * share the one Settings.Default.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TF2Stats.Tests
{
	public class JobTests
	{
		/// <summary>
		/// Two classes: Scout holds the higher play times, and Spy holds the higher kills in both
		/// blocks. The record and colour checks below depend on that split.
		/// </summary>
		private static string TwoClasses()
		{
			return StatsFile.Write(
				StatsFile.Class("Scout", "iNumberOfKills=12,iPlayTime=3725", "iNumberOfKills=5,iPlayTime=900"),
				StatsFile.Class("Spy", "iNumberOfKills=20,iPlayTime=1800", "iNumberOfKills=8,iPlayTime=600"));
		}

		private static string[] Columns(ListView list)
		{
			return list.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray();
		}

		private static string[] Groups(ListView list)
		{
			return list.Groups.Cast<ListViewGroup>().Select(g => g.Header).ToArray();
		}

		[Fact]
		public void StartShowsTheEmptyWindow()
		{
			// Before any file is loaded, the list shows a single placeholder row, and reload stays
			// off because there is no path yet.
			using (FormHarness h = new FormHarness())
			{
				Assert.Equal(new object[] { frmTF2Stats.ListTypes.Class, frmTF2Stats.ListTypes.Attribute, frmTF2Stats.ListTypes.Type },
					h.Get<ToolStripComboBox>("toolStripComboBox1").Items.Cast<object>());
				Assert.Equal(new[] { "No items Available" }, h.Rows("listViewStats"));
				Assert.False(h.Get<ToolStripButton>("toolStripButtonReLoad").Enabled);
			}
		}

		[Fact]
		public void LoadParsesTheFileAndFillsTheViews()
		{
			using (FormHarness h = new FormHarness())
			{
				h.Load(TwoClasses());

				// The status message has two spaces before the row count.
				Assert.Matches(@"File parsed Successfully\.  \(\d+ rows scanned\)$", h.Status);
				// Class view makes one row per attribute per class (2 × 2 = 4), and records make
				// one row per attribute.
				Assert.Equal(4, h.Rows("listViewStats").Length);
				Assert.Equal(2, h.Rows("listViewRecords").Length);
				Assert.True(h.Get<ToolStripButton>("toolStripButtonReLoad").Enabled);

				// The game may hold the file open for writing while it is read.
				string held = TwoClasses();
				// Sharing ReadWrite lets this handle stay open for writing while the form reads
				// the same file.
				using (new FileStream(held, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
				{
					h.Load(held);
				}
				Assert.Contains("File parsed Successfully.", h.Status);
			}
		}

		[Fact]
		public void GroupByShowsClassAttributeAndTypeLayouts()
		{
			using (FormHarness h = new FormHarness())
			{
				h.Load(TwoClasses());
				ToolStripComboBox groupBy = h.Get<ToolStripComboBox>("toolStripComboBox1");
				ListView stats = h.Get<ListView>("listViewStats");

				// Class is the default grouping once settings are reset.
				Assert.Equal(frmTF2Stats.ListTypes.Class, groupBy.SelectedItem);
				Assert.Equal(new[] { "Attribute", "Total", "Max" }, Columns(stats));
				Assert.Equal(new[] { "Scout", "Spy" }, Groups(stats));
				Assert.Equal(new[] { "Kills:|12|5", "Play Time:|01:02:05|00:15:00", "Kills:|20|8", "Play Time:|00:30:00|00:10:00" },
					h.Rows("listViewStats"));

				groupBy.SelectedItem = frmTF2Stats.ListTypes.Attribute;
				Assert.Equal(new[] { "Total", "Avg" }, Columns(stats));
				Assert.Equal(new[] { "Kills:", "Play Time:" }, Groups(stats));
				// Attribute view sums across classes and averages over both of them: kills 12+20 =
				// 32, average 16; play time 3725+1800 = 5525 s, which shows as 01:32:05, and 2762
				// s, which shows as 00:46:02.
				Assert.Equal(new[] { "32|16", "01:32:05|00:46:02" }, h.Rows("listViewStats"));

				groupBy.SelectedItem = frmTF2Stats.ListTypes.Type;
				Assert.Equal(new[] { "Attribute", "Scout", "Spy" }, Columns(stats));
				Assert.Equal(new[] { "Total", "Maximum" }, Groups(stats));
				Assert.Equal(new[] { "Kills:|12|20", "Play Time:|01:02:05|00:30:00", "Kills:|5|8", "Play Time:|00:15:00|00:10:00" },
					h.Rows("listViewStats"));
				// In Type view the larger cell of each row turns red: Spy's 20 kills beats Scout's
				// 12, and Scout's 3725 s play time beats Spy's 1800.
				Assert.Equal(Color.Red, stats.Items[0].SubItems[2].ForeColor);
				Assert.NotEqual(Color.Red, stats.Items[0].SubItems[1].ForeColor);
				Assert.Equal(Color.Red, stats.Items[1].SubItems[1].ForeColor);
			}
		}

		[Fact]
		public void PersonalRecordsFollowBasedOn()
		{
			using (FormHarness h = new FormHarness())
			{
				h.Load(TwoClasses());
				// By default the records use the "max" block: Spy's 8 beats Scout's 5 kills, and
				// Scout's 900 s beats Spy's 600.
				Assert.Equal(new[] { "Kills:|8 as (Spy)", "Play Time:|00:15:00 as (Scout)" }, h.Rows("listViewRecords"));

				h.Get<RadioButton>("radioButtonTotal").Checked = true;
				Assert.Equal(new[] { "Kills:|20 as (Spy)", "Play Time:|01:02:05 as (Scout)" }, h.Rows("listViewRecords"));
			}
		}

		[Fact]
		public void ReloadLatestPicksUpChangesAndAMissingFile()
		{
			string path = TwoClasses();
			using (FormHarness h = new FormHarness())
			{
				h.Load(path);
				ToolStripButton reload = h.Get<ToolStripButton>("toolStripButtonReLoad");

				// Changing Spy's accumulated kills from 20 to 21 shows whether the reload reads
				// the file again rather than reusing the earlier result.
				File.WriteAllText(path, File.ReadAllText(path).Replace("\"20\"", "\"21\""));
				reload.PerformClick();
				Assert.Contains("Kills:|21|8", h.Rows("listViewStats"));

				File.Delete(path);
				reload.PerformClick();
				// Once the file is gone, reload reports it and turns itself off, as a failed parse
				// does.
				Assert.EndsWith("File '" + path + "' does not exist.", h.Status);
				Assert.False(reload.Enabled);
			}
		}

		[Fact]
		public void AutoReloadReloadsTheFileOnceItIsWritten()
		{
			string path = TwoClasses();
			using (FormHarness h = new FormHarness())
			{
				h.Load(path);
				h.Get<CheckBox>("checkBoxReload").Checked = true;
				// Ticking the check box starts the timer.
				Assert.True(h.Get<System.Windows.Forms.Timer>("timer1").Enabled);

				File.WriteAllText(path, File.ReadAllText(path).Replace("\"20\"", "\"21\""));
				// The write time is moved a minute ahead so the file counts as newer than when it
				// was loaded, and the tick is then run directly instead of waiting for the timer.
				File.SetLastWriteTime(path, DateTime.Now.AddMinutes(1));
				h.Call("timer1_Tick", null, EventArgs.Empty);
				Assert.Contains("Kills:|21|8", h.Rows("listViewStats"));
			}
		}

		[Fact]
		public void ExitSavesTheSettingsThatANewFormRestores()
		{
			string path = TwoClasses();
			using (FormHarness h = new FormHarness())
			{
				h.Load(path);
				h.Get<ToolStripComboBox>("toolStripComboBox1").SelectedItem = frmTF2Stats.ListTypes.Type;
				h.Get<RadioButton>("radioButtonTotal").Checked = true;
				h.Get<CheckBox>("checkBoxReload").Checked = true;

				h.Get<ToolStripButton>("toolStripButtonExit").PerformClick();
				Assert.True(h.Form.IsDisposed);
			}

			// Reload rereads the saved store, so the second form sees what exit wrote and not what
			// is held in memory.
			FormHarness.Settings.Reload();
			using (FormHarness h = new FormHarness(false))
			{
				Assert.Equal(frmTF2Stats.ListTypes.Type, h.Get<ToolStripComboBox>("toolStripComboBox1").SelectedItem);
				Assert.True(h.Get<RadioButton>("radioButtonTotal").Checked);
				Assert.True(h.Get<CheckBox>("checkBoxReload").Checked);
				Assert.Contains("File parsed Successfully.", h.Status);
				// The restored form reopens the last file and shows it in the saved Type layout.
				Assert.Contains("Kills:|12|20", h.Rows("listViewStats"));
			}
		}

		[Fact]
		public void MinimizingHidesTheWindowInTheTray()
		{
			using (FormHarness h = new FormHarness())
			{
				h.Form.WindowState = FormWindowState.Minimized;
				// Hiding happens after the minimize event is handled, so this pumps messages for
				// up to about two seconds (100 × 20 ms).
				for (int i = 0; i < 100 && h.Form.Visible; i++)
				{
					Application.DoEvents();
					Thread.Sleep(20);
				}
				Assert.False(h.Form.Visible);
			}
		}

		[Fact]
		public void TrayRestoreShowsAHiddenWindow()
		{
			using (FormHarness h = new FormHarness())
			{
				h.Form.Hide();
				h.Get<MenuItem>("restore").PerformClick();
				Assert.True(h.Form.Visible);
				Assert.Equal(FormWindowState.Normal, h.Form.WindowState);
			}
		}

		[Fact]
		public void ClassViewLoadsALaterBlockLongerThanTheFirst()
		{
			// Spy's max block has an extra attribute that no other block has.
			string path = StatsFile.Write(
				StatsFile.Class("Scout", "iNumberOfKills=12", "iNumberOfKills=5"),
				StatsFile.Class("Spy", "iNumberOfKills=20", "iNumberOfKills=8,iBackstabs=3"));
			using (FormHarness h = new FormHarness())
			{
				h.Call("parseFile", path);

				Assert.Contains("File parsed Successfully.", h.Status);
				// The load still succeeds, and the extra attribute gets no row in class view.
				Assert.Equal(new[] { "Kills:|12|5", "Kills:|20|8" }, h.Rows("listViewStats"));
			}
		}
	}
}
