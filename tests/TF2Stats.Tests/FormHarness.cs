using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TF2Stats.Tests
{
	/// <summary>
	/// Opens the real form as the program does, and reaches its private members by reflection.
	/// </summary>
	internal sealed class FormHarness : IDisposable
	{
		public readonly frmTF2Stats Form;

		/// <summary>
		/// The program's Settings.Default, which the form reads at start and writes as it goes.
		/// </summary>
		public static readonly ApplicationSettingsBase Settings;

		static FormHarness()
		{
			// Keep the test run out of the user's own settings.
			string data = Path.Combine(Path.GetTempPath(), "TF2Stats.Tests");
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
			Settings = (ApplicationSettingsBase)typeof(frmTF2Stats).Assembly.GetType("TF2Stats.Properties.Settings")
				.GetProperty("Default").GetValue(null);
		}

		public FormHarness(bool resetSettings = true)
		{
			if (resetSettings)
			{
				Settings.Reset();
			}
			Form = new frmTF2Stats();
			Form.Show();
			Application.DoEvents();
		}

		public T Get<T>(string name)
		{
			return (T)typeof(frmTF2Stats).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public object Call(string name, params object[] args)
		{
			return typeof(frmTF2Stats).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
		}

		/// <summary>
		/// What the Load button does once its dialog returns the file.
		/// </summary>
		public void Load(string path)
		{
			typeof(frmTF2Stats).GetField("possibleSteamLoc", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, path);
			Call("parseFile", path);
		}

		public string Status
		{
			get { return Get<ToolStripStatusLabel>("toolStripStatusLabel").Text; }
		}

		/// <summary>
		/// Each item of a list view as its cells joined by "|".
		/// </summary>
		public string[] Rows(string listView)
		{
			return Get<ListView>(listView).Items.Cast<ListViewItem>()
				.Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))
				.ToArray();
		}

		public void Dispose()
		{
			Form.Dispose();
		}
	}

	/// <summary>
	/// Writes small stats files in the layout the form reads.
	/// </summary>
	internal static class StatsFile
	{
		/// <summary>
		/// One class element: its name line and an "accumulated" and a "max" block, each block
		/// given as "iName=value" pairs split by commas.
		/// </summary>
		public static string Class(string name, string accumulated, string max)
		{
			return "{\n\"classname\" \"string\" \"" + name + "\"\n" + Block("accumulated", accumulated) + Block("max", max) + "}";
		}

		private static string Block(string type, string values)
		{
			return "\"" + type + "\" \"RoundStats_t\"\n{\n"
				+ string.Concat(values.Split(',').Select(v => "\"" + v.Replace("=", "\" \"int\" \"") + "\"\n")) + "}\n";
		}

		/// <summary>
		/// A file of the given class elements, in a "[" list closed by "]" and the root's "}".
		/// </summary>
		public static string Write(params string[] classes)
		{
			string path = Path.Combine(Path.GetTempPath(), "TF2Stats.Tests", Guid.NewGuid() + ".dmx");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, "[\n" + string.Join(",\n", classes) + "\n]\n}\n");
			return path;
		}
	}
}
