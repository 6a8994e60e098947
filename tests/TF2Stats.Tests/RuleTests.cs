/*
 * Checks the parser and the numeric rules of the views on crafted files: skipped and malformed
 * lines, the two class-name layouts, unbalanced braces, time formatting, and how ties and all-zero
 * rows are shown.
 */
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TF2Stats.Tests
{
	public class RuleTests
	{
		[Fact]
		public void ParserSkipsCommentLinesZeroesNonNumbersAndReadsBothClassNameLayouts()
		{
			// Medic uses the longer "name" "classname" line, has a non-numeric kill count, and has
			// an extra iNumDeaths line that ends in an HTML-style comment.
			string path = StatsFile.Write(
				StatsFile.Class("Medic", "iNumberOfKills=abc,iCustom=4", "iNumberOfKills=2,iCustom=1")
					.Replace("\"classname\" \"string\"", "\"name\" \"classname\" \"string\"")
					.Replace("\"iCustom\" \"int\" \"4\"", "\"iCustom\" \"int\" \"4\"\n\"iNumDeaths\" \"int\" \"9\"<!-- old -->"),
				StatsFile.Class("Pyro", "iNumberOfKills=3", "iNumberOfKills=3"));
			using (FormHarness h = new FormHarness())
			{
				h.Call("parseFile", path);

				// "abc" becomes 0, the line with the comment leaves no row, and iCustom shows
				// under its raw key because it has no label.
				Assert.Equal(new[] { "Kills:|0|2", "iCustom|4|1", "Kills:|3|3" }, h.Rows("listViewStats"));
				Assert.Equal(new[] { "Medic", "Pyro" },
					h.Get<ListView>("listViewStats").Groups.Cast<ListViewGroup>().Select(g => g.Header));
			}
		}

		[Fact]
		public void UnbalancedBracesFailTheParse()
		{
			// Dropping the accumulated block's closing brace leaves the braces unbalanced.
			string path = StatsFile.Write(StatsFile.Class("Scout", "iNumberOfKills=1", "iNumberOfKills=1").Replace("}\n\"max\"", "\"max\""));
			using (FormHarness h = new FormHarness())
			{
				h.Call("parseFile", path);

				Assert.EndsWith("Unable To Parse File.  Unexpected File Format.", h.Status);
				// A failed parse leaves no class data behind and turns reload off.
				Assert.Empty(h.Get<IDictionary>("classDictionary"));
				Assert.False(h.Get<ToolStripButton>("toolStripButtonReLoad").Enabled);
			}
		}

		[Fact]
		public void FormattedTimeGivesHoursMinutesAndSeconds()
		{
			using (FormHarness h = new FormHarness())
			{
				Assert.Equal("01:02:05", h.Call("getFormattedTime", "3725"));
				// Hours don't wrap at 24: 360000 s shows as 100:00:00, and text that isn't a
				// number passes through as it is.
				Assert.Equal("100:00:00", h.Call("getFormattedTime", "360000"));
				Assert.Equal("n/a", h.Call("getFormattedTime", "n/a"));
			}
		}

		[Fact]
		public void ViewsKeepTheEarlierClassOnATieHalveTheAverageAndMarkNoZero()
		{
			string path = StatsFile.Write(
				StatsFile.Class("Scout", "iNumberOfKills=10", "iNumberOfKills=0"),
				StatsFile.Class("Spy", "iNumberOfKills=0", "iNumberOfKills=0"),
				StatsFile.Class("Pyro", "iNumberOfKills=20", "iNumberOfKills=0"),
				StatsFile.Class("Heavy", "iNumberOfKills=40", "iNumberOfKills=0"));
			using (FormHarness h = new FormHarness())
			{
				h.Call("parseFile", path);
				ToolStripComboBox groupBy = h.Get<ToolStripComboBox>("toolStripComboBox1");

				// Every max is 0, so the tie keeps the first class, Scout.
				Assert.Equal(new[] { "Kills:|0 as (Scout)" }, h.Rows("listViewRecords"));

				groupBy.SelectedItem = frmTF2Stats.ListTypes.Attribute;
				// The total is 10+0+20+40 = 70.
				Assert.Equal(new[] { "70|27" }, h.Rows("listViewStats"));

				groupBy.SelectedItem = frmTF2Stats.ListTypes.Type;
				ListViewItem maximum = h.Get<ListView>("listViewStats").Items[1];
				Assert.Equal("Kills:|0|0|0|0", h.Rows("listViewStats")[1]);
				// A row whose cells are all 0 has no largest value, so no cell is marked red.
				Assert.DoesNotContain(maximum.SubItems.Cast<ListViewItem.ListViewSubItem>(), s => s.ForeColor == Color.Red);
			}
		}
	}
}
