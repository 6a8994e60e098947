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
	}
}
