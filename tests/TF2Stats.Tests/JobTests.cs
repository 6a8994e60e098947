using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TF2Stats.Tests
{
	public class JobTests
	{
		[Fact]
		public void StartShowsTheEmptyWindow()
		{
			using (FormHarness h = new FormHarness())
			{
				Assert.Equal(new object[] { frmTF2Stats.ListTypes.Class, frmTF2Stats.ListTypes.Attribute, frmTF2Stats.ListTypes.Type },
					h.Get<ToolStripComboBox>("toolStripComboBox1").Items.Cast<object>());
				Assert.Equal(new[] { "No items Available" }, h.Rows("listViewStats"));
				Assert.False(h.Get<ToolStripButton>("toolStripButtonReLoad").Enabled);
			}
		}

		[Fact]
		public void ClassViewLoadsALaterBlockLongerThanTheFirst()
		{
			string path = StatsFile.Write(
				StatsFile.Class("Scout", "iNumberOfKills=12", "iNumberOfKills=5"),
				StatsFile.Class("Spy", "iNumberOfKills=20", "iNumberOfKills=8,iBackstabs=3"));
			using (FormHarness h = new FormHarness())
			{
				h.Call("parseFile", path);

				Assert.Contains("File parsed Successfully.", h.Status);
				Assert.Equal(new[] { "Kills:|12|5", "Kills:|20|8" }, h.Rows("listViewStats"));
			}
		}
	}
}
