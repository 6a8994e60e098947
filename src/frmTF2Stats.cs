using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TF2Stats.Properties;
using System.Resources;
namespace TF2Stats
{
	public class frmTF2Stats : Form
	{
		private ToolTip toolTip1;
			
		#region Members

		/// <summary>
		/// Keeps track of the scanned information.
		/// </summary>
        private Dictionary<string, Dictionary<string, List<ClassAttribute>>> classDictionary =
            new Dictionary<string, Dictionary<string, List<ClassAttribute>>>();

		/// <summary>
		/// Temporary variable used to determine if the file was scanned OK.
		/// </summary>
		private bool parsedOK;

		private NotifyIcon appIcon = new NotifyIcon();
		private ContextMenu sysTrayMenu = new ContextMenu();
		private MenuItem restore = new MenuItem("Restore");
		private MenuItem exitApp = new MenuItem("Exit");

		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private OpenFileDialog openFileDialog1;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel;
		private ListView listViewStats;
		private ImageList imageList1;
		private ListView listViewRecords;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButtonReLoad;
		private ToolStripButton toolStripButtonLoad;
		private ToolStripButton toolStripButtonExit;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripLabel toolStripLabel1;
		private ToolStripComboBox toolStripComboBox1;
		private ToolStripButton toolStripButton1;
		private PrintPreviewDialog printPreviewDialog1;
		private GroupBox groupBox2;
		private RadioButton radioButtonMaximum;
		private RadioButton radioButtonTotal;
		private CheckBox checkBoxReload;
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// Keeps track of the last time the file was written.
		/// Used by the checkbox to automatically reload the file.
		/// </summary>
		private DateTime lastWrittenTime = DateTime.MinValue;

		/// <summary>
		/// Keeps track of the file to use for the auto Reload feature.
		/// </summary>
		private string possibleSteamLoc = "";



		/// <summary>
		/// Basic selection for how to group the returned items.
		/// </summary>
		public enum ListTypes
		{
			Class,
			Attribute,
			Type
		}



		/// <summary>
		/// Struct for storing the total and average of an attribute.
		/// </summary>
		struct AttributeSummary
		{
			public int total;
			public int average;
		}

		/// <summary>
		/// Struct for storing a record value and the class that holds it.
		/// </summary>
		private struct ClassValue
		{
			public int value;
			public string classValue;
		}

		/// <summary>
		/// A single scanned attribute of a class.
		/// </summary>
		private class ClassAttribute
		{
			private string _desc;
			private string _type;
			private string _value;

			public ClassAttribute()
			{
				_desc = "";
				_type = "";
				_value = "";
			}

			public ClassAttribute(string desc, string type, string value)
			{
				_desc = desc;
				_type = type;
				_value = value;
			}

			public string desc
			{
				get { return _desc; }
			}

			public string type
			{
				get { return _type; }
			}

			public string value
			{
				get { return _value; }
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public frmTF2Stats()
		{
			InitializeComponent();

			// The tray icon is added to components so that disposing the form also disposes it,
			// which removes it from the tray.
			components.Add(appIcon);

			// Tooltip stuff.
			toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			components.Add(toolTip1);
			
			setupTrayIcon();
			setupToolTip();
		}

		private void setupTrayIcon()
		{
			appIcon.Icon = Resources.tf2icon;
		    appIcon.Text = "TF2 Stats";
			appIcon.Visible = true;

			sysTrayMenu.MenuItems.Add(restore);
			restore.DefaultItem = true;
			sysTrayMenu.MenuItems.Add("-");
			sysTrayMenu.MenuItems.Add(exitApp);

			appIcon.ContextMenu = sysTrayMenu;

			restore.Click += new EventHandler(restore_Click);
			exitApp.Click += new EventHandler(exitApp_Click);
			appIcon.DoubleClick += new EventHandler(appIcon_DoubleClick);
		}

		private void setupToolTip()
		{
			// The times are in milliseconds: the tip shows after half a second and hides after
			// five.
			toolTip1.AutoPopDelay = 5000;
			toolTip1.InitialDelay = 500;
		}

		#endregion



		#region General Event Handlers
		/// <summary>
		/// Event Handler to Exit the application.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void exitApp_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void appIcon_DoubleClick(object sender, EventArgs e)
		{
			this.Show();
			this.WindowState = FormWindowState.Normal;
			this.Activate();
		}

		private void restore_Click(object sender, EventArgs e)
		{
			this.Show();
			this.WindowState = FormWindowState.Normal;
			this.Activate();
		}

		/// <summary>
		/// Show an open dialog box and check the response to see if the user wants to proceed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void loadToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Clear our status text
			clearToolStripLabel();

			// Show the dialog box, and see if the user chose to open a file, or cancel.
			DialogResult result = openFileDialog1.ShowDialog();
			if (result == DialogResult.OK)
			{
				// Save the path for the steam file.
				possibleSteamLoc = openFileDialog1.FileName;
				// Load the file given
				parseFile(openFileDialog1.FileName);
			}
		}

		/// <summary>
		/// Make our status label blank.
		/// </summary>
		private void clearToolStripLabel()
		{
			toolStripStatusLabel.Text = "";
		}

		/// <summary>
		/// Loads the file passed in.  It will attempt to pull all the neccesary stats out of the file,
		/// then update the view accordingly.
		/// </summary>
		/// <param name="fileName">Name of the file to parse</param>
		private void parseFile(string fileName)
		{
			// This is reset first so that any early exit leaves the views treating the data as not
			// loaded. Only the success branch sets it back to true.
			parsedOK = false;

			// show a wait Icon, for feeling.  heh
			Cursor.Current = Cursors.WaitCursor;

			// Clear out our member objects that hold our results.
			classDictionary.Clear();
				
			if (File.Exists(fileName))
			{
				// Keep track of the last modified time.  We may need this to compare
				// to another the last time another sep is done.
				lastWrittenTime = File.GetLastWriteTime(fileName);

				FileStream fStream = null;
				try
				{
					// Open the file for traversing.
					fStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				
					// Open a reader to read in the stream
					StreamReader sReader = new StreamReader(fStream);
					
					// Read the first line.  We have to do it here.
					string line = sReader.ReadLine().Trim();

					Regex commentsRegEx = new Regex("<![ \\r\\n\\t]*(--([^\\-]|[\\r\\n]|-[^\\-])*--[ \\r\\n\\t]*)>");
					
					// Int for keeping track of the indention level.
					int indentLevel = 0;
					bool parsingData = false;
					int rowCount = 0;
					string type = "";
					string classValue = "";
					string recordName = "roundstats_t";
					string searchName = "classname";

					List<ClassAttribute> attributeList = new List<ClassAttribute>();
					Dictionary<string, List<ClassAttribute>> cAttributes = new Dictionary<string, List<ClassAttribute>>();

					while (sReader.EndOfStream == false)
					{
						// The comment test runs on the raw line, before the comment is stripped. A
						// line that held a comment is skipped whole, even if other text was left
						// on it.
						bool isComment = commentsRegEx.IsMatch(line);
						line = commentsRegEx.Replace(line, "");
						rowCount++;
						if (!String.IsNullOrEmpty(line) && !isComment)
						{
							// Nothing is collected until a "[" line has been seen. A "]" line
							// turns collection off again.
							if (parsingData == true)
							{
								// Braces on their own line track nesting. Level 1 is inside a
								// class element, and level 2 is inside one record block of that
								// class.
								if (line == "{")
								{
									indentLevel++;
								}
								else if (line == "}")
								{
									indentLevel--;					
							
									// This is when we reached the end of a certain level.
									if (indentLevel == 1)
									{
										// Map the raw record names to the names shown to the user.
										switch (type.ToLower())
										{
											case "accumulated":
												type = "Total";
												break;
											case "max":
												type = "Maximum";
												break;
										}

										// A repeated record type in the same class replaces the
										// earlier list rather than merging with it.
										cAttributes[type] = attributeList;
										attributeList = new List<ClassAttribute>();
									}
								}
								else if (line == "]")
								{
									// "]" closes the whole data block. The current class is
									// stored, and the per-class state is reset for any later
									// block.
									classDictionary[classValue] = cAttributes;
									cAttributes = new Dictionary<string,List<ClassAttribute>>();
									type = "";
									classValue = "";
									parsingData = false;
								}
								else if (line == "},")
								{
									// "}," closes one class element in the list. The class is
									// stored under the class name last seen, and a repeated name
									// overwrites the earlier entry.
									indentLevel--;
									classDictionary[classValue] = cAttributes;
									cAttributes = new Dictionary<string, List<ClassAttribute>>();
									type = "";
									classValue = "";
								}
								else
								{
									// Tokens are split on single spaces and then stripped of
									// quotes. Extra spaces between tokens produce empty tokens and
									// change the counts tested below.
									string[] lineSplit = line.Split(' ');
									for (int i = 0; i < lineSplit.Length; i++)
									{
										lineSplit[i] =  lineSplit[i].Replace("\"", "");
									}

									if (indentLevel == 1)
									{
										// A two-token line whose second token is the record name
										// starts a record block. The first token becomes the
										// record type.
										if (lineSplit.Length == 2 && lineSplit[1].ToLower() == recordName)
										{
											type = lineSplit[0];
										}

										// The class name can come in two layouts: four tokens with
										// the search name second, or three tokens with it first.
										// In both cases the value is the last token.
										if (lineSplit.Length == 4 && lineSplit[1].ToLower().Contains(searchName))
										{
											classValue = lineSplit[3];
										}

										if (lineSplit.Length == 3 && lineSplit[0].ToLower().Contains(searchName))
										{
											classValue = lineSplit[2];
										}
									}

									// Only three-token lines of type "int" inside a record block
									// become attributes. Other value types are ignored.
									if (indentLevel == 2 && lineSplit.Length == 3 && lineSplit[1].ToLower().Trim() == "int")
									{
										// Known raw names are mapped to display labels. Unknown
										// names keep their raw text as the label. The views
										// recognise play time by the exact label "Play Time:".
										switch (lineSplit[0].ToLower())
										{
											case "ibackstabs": lineSplit[0] = "Backstabs:"; break;
											case "ibuildingsbuilt": lineSplit[0] = "Buildings Built:"; break;
											case "ibuildingsdestroyed": lineSplit[0] = "Buildings Destroyed:"; break;
											case "idamagedealt": lineSplit[0] = "Damage Dealt:"; break;
											case "idominations": lineSplit[0] = "Dominations:"; break;
											case "iheadshots": lineSplit[0] = "Headshots:"; break;
											case "ihealthpointshealed": lineSplit[0] = "Health Healed:"; break;
											case "ihealthpointsleached": lineSplit[0] = "Health Leached:"; break;
											case "ikillassists": lineSplit[0] = "Kill Assists:"; break;
											case "inumberofkills": lineSplit[0] = "Kills:"; break;
											case "inumdeaths": lineSplit[0] = "Deaths:"; break;
											case "inuminvulnerable": lineSplit[0] = "Invulnerabilites:"; break;
											case "inumshotsfired": lineSplit[0] = "Shots Fired:"; break;
											case "inumshotshit": lineSplit[0] = "Shots Hit:"; break;
											case "inumteleports": lineSplit[0] = "Teleporter Uses:"; break;
											case "iplaytime": lineSplit[0] = "Play Time:"; break;
											case "ipointcaptures": lineSplit[0] = "Points Captured:"; break;
											case "ipointdefenses": lineSplit[0] = "Points Defended:"; break;
											case "ipointsscored": lineSplit[0] = "Points Scored:"; break;
											case "irevenge": lineSplit[0] = "Revenge:"; break;
											case "isentrykills": lineSplit[0] = "Sentry Kills:"; break;
										}

										int result;
										ClassAttribute ca;
										// Values that do not parse as int are stored as "0". This
										// keeps the later int.Parse calls in the views from
										// throwing on this data.
										if (int.TryParse(lineSplit[2], out result) == true)
										{
											ca = new ClassAttribute(lineSplit[0],
											lineSplit[1],
											lineSplit[2]);
										}
										else
										{
											ca = new ClassAttribute(lineSplit[0],
											lineSplit[1],
											"0");// Values that are not numbers count as zero.
										}

										attributeList.Add(ca);
									}
								}
							}
							else if (line == "[")
							{
								parsingData = true;
							}
						}
						line = sReader.ReadLine().Trim();
					}

					// If we get here, and the indentLevel is not zero, we obviously did not parse the file correctly.
					if (indentLevel != 0)
					{
						toolStripStatusLabel.Text = formatStatusLabel("Unable To Parse File.  Unexpected File Format.");
						classDictionary.Clear();
						cAttributes.Clear();
					}
					else
					{
						toolStripStatusLabel.Text =
							formatStatusLabel(String.Format("File parsed Successfully.  ({0} rows scanned)", rowCount));
						// Reload is enabled only after a successful parse. The list views are
						// built only from here, once parsedOK is true.
						toolStripButtonReLoad.Enabled = true;
						parsedOK = true;
						loadListView();
						loadPersonalRecords();

						// make sure to save the path
						Settings.Default.possibleSteamLoc = fileName;
						Settings.Default.openDialogPath = Path.GetDirectoryName(fileName);
					}
				}
				catch(Exception ex)
				{
					// Any read or parse error is shown in the status bar and the data is cleared.
					// parsedOK stays false.
					toolStripStatusLabel.Text = formatStatusLabel(ex.Message);
					classDictionary.Clear();
				}
				finally
				{
					if (fStream != null)
					{
						fStream.Close();
						fStream.Dispose();
					}
				}
			}
			else
			{
				// A missing file disables reload and clears the data. The views are not rebuilt
				// here.
				toolStripButtonReLoad.Enabled = false;
				toolStripStatusLabel.Text = formatStatusLabel(String.Format("File '{0}' does not exist.", fileName));
				classDictionary.Clear();
			}

			// Restore the cursor
			Cursor.Current = Cursors.Default;
		}

		private string formatStatusLabel(string message)
		{
			return DateTime.Now.ToShortTimeString() + " - " + message;
		}

		/// <summary>
		/// Get the Time in a nice easy to read format, instead of seconds.
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		private string getFormattedTime(string time)
		{
			// Text that is not an int is returned unchanged.
			string ret = time;
			int result = 0;
			if (int.TryParse(time, out result) == true)
			{
				string seconds, minutes, hours;
				// For example, 3725 seconds gives 01:02:05. Hours are not capped at two digits, so
				// 360000 seconds gives 100:00:00.
				int secondCounter = result % 60;
				seconds = secondCounter.ToString();
				if (seconds.Length == 1)
				{
					seconds = "0" + seconds;
				}

				int minuteCounter = ((result / 60) % 60);
				minutes = minuteCounter.ToString();
				if (minutes.Length == 1)
				{
					minutes = "0" + minutes;
				}

				int hourCounter = result / (60 * 60);
				hours = hourCounter.ToString();
				if (hours.Length == 1)
				{
					hours = "0" + hours;
				}

				ret = hours + ":" + minutes + ":" + seconds;
			}
			return ret;
		}

		/// <summary>
		/// Load the Personal records box.
		/// </summary>
		private void loadPersonalRecords()
		{
			if (parsedOK)
			{
				listViewRecords.BeginUpdate();

				// The radio button picks which record type the records are built from. The text is
				// lowercased below to match the stored keys.
				string nType = radioButtonMaximum.Checked ? "Maximum" : "Total";
				listViewRecords.Items.Clear();
				ListViewItem newItem;
				ListViewGroup recordGroup = new ListViewGroup(
					String.Format("Personal Records ({0})", nType));
				listViewRecords.Groups.Clear();
				listViewRecords.Groups.Add(recordGroup);

				// We'll run through our collection comparing the max or the count
				// to the highest stored number.  If it is greater, we'll store it and
				// keep going
				nType = nType.ToLower();
				Dictionary<string, ClassValue> personalRecords = new Dictionary<string, ClassValue>();
				foreach (KeyValuePair<string, Dictionary<string,List<ClassAttribute>>> kvClass in classDictionary)
				{
					string classType = kvClass.Key;
					foreach (KeyValuePair<string, List<ClassAttribute>> kvRawType in kvClass.Value)
					{
						// Check for "Max" or "Total"
						if (kvRawType.Key.ToLower() == nType)
						{
							List<ClassAttribute> attributes = kvRawType.Value;
							foreach (ClassAttribute classAttribute in attributes)
							{
								// The first class seen for a label seeds the record. A later class
								// replaces it only with a strictly greater value, so on a tie the
								// earlier class in dictionary order wins.
								if (personalRecords.ContainsKey(classAttribute.desc))
								{
									ClassValue cv = personalRecords[classAttribute.desc];
									if (cv.value < int.Parse(classAttribute.value))
									{
										cv.value = int.Parse(classAttribute.value);
										cv.classValue = classType;
										personalRecords[classAttribute.desc] = cv;
									}
								}
								else
								{
									ClassValue cv = new ClassValue();
									cv.value = int.Parse(classAttribute.value);
									cv.classValue = classType;
									personalRecords[classAttribute.desc] = cv;
								}
							}
						}
					}
				}
				
				// Now iterate through our collection building our "pretty" results,
				// and put them into the listview control.
				foreach(KeyValuePair<string, ClassValue> KV in personalRecords)
				{
					// Play time is stored in seconds and is shown as hh:mm:ss.
					if (KV.Key.ToLower() == "play time:")
					{
						newItem = new ListViewItem(new string[]
					{
						KV.Key,
						getFormattedTime(KV.Value.value.ToString()) + " as (" + KV.Value.classValue + ")"
					});
					}
					else
					{
						newItem = new ListViewItem(new string[]
					{
						KV.Key,
						KV.Value.value + " as (" + KV.Value.classValue + ")"
					});
					}
					newItem.Group = recordGroup;
					listViewRecords.Items.Add(newItem);
				}
				listViewRecords.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

				listViewRecords.EndUpdate();
			}
		}

		/// <summary>
		/// Display the passed in data in the list view.  Based on the type of group they
		/// want it will display distinct sorting.
		/// </summary>
		private void loadListView()
		{
			listViewStats.BeginUpdate();

			// Clear everything
			listViewStats.Items.Clear();
			listViewStats.Columns.Clear();
			listViewStats.Groups.Clear();
			// The header stays hidden while the view is empty. It is made clickable again only
			// after a successful load.
			listViewStats.HeaderStyle = ColumnHeaderStyle.None;

			// Only do the add if we have indeed successfully parsed.
			if (parsedOK == true)
			{
				// Check to see if we really have items, and then make sure
				// That we really have something selected.
				if (toolStripComboBox1.Items.Count > 0 && toolStripComboBox1.SelectedItem != null)
				{
					// Need this for naming and reference
					int count;
					int subItemCount;

					// Sort by class
					if ((ListTypes)toolStripComboBox1.SelectedItem == ListTypes.Class)
					{
						listViewStats.View = View.Details;
						listViewStats.Columns.Add("Attribute");
						listViewStats.Columns.Add("Total");
						listViewStats.Columns.Add("Max");

						// Now we have to sort it before we display it.
						foreach (KeyValuePair<string, Dictionary<string, List<ClassAttribute>>> kvClass in classDictionary)
						{
							ListViewGroup classGroup = new ListViewGroup(kvClass.Key, kvClass.Key);
							listViewStats.Groups.Add(classGroup);

							// count is the index of the last item before this class's group. It is
							// -1 when the list is empty. The class's rows start at count + 1.
							count = listViewStats.Items.Count - 1;
							int innerCount = count;

							// Ok we want to create the amount of SubItems we need
							// For subsequent items we want to set the data in our created subitems
							// This is a two count variable issue, because our first indice is (1)
							// for our total items, and will be fine, but our second indice in (0)
							int subCount = 1;
							foreach (KeyValuePair<string, List<ClassAttribute>> kv in kvClass.Value)
							{
								subItemCount = kvClass.Value.Keys.Count;

								// Again we have two counts, we want our outer loop to continue
								// until we have more items than we have room for
								int innerSubCount = 0;
								foreach (ClassAttribute ca in kv.Value)
								{
									// Just inserting, so some bigger values are moved further down.
									if (subCount == 1)
									{
										// Each row gets one cell for the attribute name plus one
										// per record type of the class.
										ListViewItem lItem = new ListViewItem(new string[subItemCount + 1]);
										lItem.SubItems[0].Text = ca.desc;
										if (ca.desc.ToLower() == "play time:")
										{
											lItem.SubItems[subCount].Text = getFormattedTime(ca.value);
										}
										else
										{
											lItem.SubItems[subCount].Text = ca.value;
										}
										lItem.Group = classGroup;
										listViewStats.Items.Add(lItem);
										innerCount++;
									}
									else
									{
										int index = count + innerSubCount;
										// A later record type's value is written only if the row
										// at the same position has the same label. If the
										// attributes are listed in a different order, the cell
										// stays empty.
										if (index + 1 < listViewStats.Items.Count)
										{
											// The group started one item after the stored count.
											ListViewItem lItem = listViewStats.Items[index + 1];
											if (lItem.SubItems[0].Text == ca.desc)
											{
                                                if(ca.desc.ToLower() == "play time:")
                                                {
                                                    lItem.SubItems[subCount].Text = getFormattedTime(ca.value);
                                                }
                                                else
                                                {
                                                    lItem.SubItems[subCount].Text = ca.value;
                                                }
											}
										}
										innerSubCount++;
									}
								}
								subCount++;
							}
						}
					}
					else if ((ListTypes)toolStripComboBox1.SelectedItem == ListTypes.Attribute)
					{
						listViewStats.View = View.Details;
						Dictionary<string, AttributeSummary> attributes = new Dictionary<string, AttributeSummary>();

						// Show typing based on attribute type (e.g. playtime for all types)
						foreach (KeyValuePair<string, Dictionary<string, List<ClassAttribute>>> kvClass in classDictionary)
						{
							foreach (KeyValuePair<string, List<ClassAttribute>> kvRawType in kvClass.Value)
							{
								foreach (ClassAttribute classAttribute in kvRawType.Value)
								{
									if (kvRawType.Key.ToLower() == "total")
									{
										if (attributes.ContainsKey(classAttribute.desc))
										{
											AttributeSummary ats = attributes[classAttribute.desc];
											// Zero values are added to the total but are skipped
											// for the average.
											if (int.Parse(classAttribute.value) > 0)
											{
												// This is a running halving, not a true mean. For
												// example, 10, 20 and 40 give (10+20)/2 = 15, then
												// (15+40)/2 = 27. An average of zero counts as
												// unset, so the next positive value replaces it.
												if (ats.average != 0)
												{
													ats.average = (ats.average + int.Parse(classAttribute.value)) / 2;
												}
												else
												{
													ats.average = int.Parse(classAttribute.value);
												}
											}
											ats.total = ats.total + int.Parse(classAttribute.value);
											attributes[classAttribute.desc] = ats;
										}
										else
										{
											AttributeSummary ats = new AttributeSummary();
											ats.total = int.Parse(classAttribute.value);
											// The first class seeds both total and average, even
											// when its value is zero.
											ats.average = int.Parse(classAttribute.value);
											attributes[classAttribute.desc] = ats;
										}
									}
								}
							}
						}

						// Create our columns for our list view.
						listViewStats.Columns.Add("Total");
						listViewStats.Columns.Add("Avg");

						foreach (KeyValuePair<string, AttributeSummary> kv in attributes)
						{
							ListViewGroup attributeGroup = new ListViewGroup(kv.Key, kv.Key);
							listViewStats.Groups.Add(attributeGroup);

							ListViewItem lItem;
							if (kv.Key.ToLower() == "play time:")
							{
								lItem = new ListViewItem(new string[]
							{
								getFormattedTime(kv.Value.total.ToString()),
								getFormattedTime(kv.Value.average.ToString())
							});
							}
							else
							{
								lItem = new ListViewItem(new string[]
							{
								kv.Value.total.ToString(),
								kv.Value.average.ToString()
							});
							}
							lItem.Group = attributeGroup;
							listViewStats.Items.Add(lItem);
						}
					}
					else if ((ListTypes)toolStripComboBox1.SelectedItem == ListTypes.Type)
					{
						listViewStats.View = View.Details;
						// Multi - cell display
						// Try and show key statistics (Kills, Deaths, Damage, Playtime, etc.) 
						// in rows with a cell for each class.
						Dictionary<string, Dictionary<string, string[]>> attributes =
							new Dictionary<string, Dictionary<string, string[]>>();

						// Cell 0 holds the label, and the classes fill cells 1 to N in dictionary
						// order. itemCount is the current class's cell. A class without an
						// attribute leaves a null cell.
						subItemCount = classDictionary.Keys.Count + 1;
						int itemCount = 1;
						listViewStats.Columns.Add("Attribute");
						foreach (KeyValuePair<string, Dictionary<string, List<ClassAttribute>>> kvClass in classDictionary)
						{
							// Create our columns and such here.
							listViewStats.Columns.Add(kvClass.Key);

							foreach (KeyValuePair<string, List<ClassAttribute>> kvRawType in kvClass.Value)
							{
								foreach (ClassAttribute classAttribute in kvRawType.Value)
								{
									Dictionary<string, string[]> attributeKv;
									// To Save memmory
									if (attributes.ContainsKey(kvRawType.Key))
									{
										attributeKv = attributes[kvRawType.Key];

										string[] ele;
										if (attributeKv.ContainsKey(classAttribute.desc))
										{
											ele = attributeKv[classAttribute.desc];
											ele[itemCount] = classAttribute.value;
											attributeKv[classAttribute.desc] = ele;
										}
										else
										{
											ele = new string[subItemCount];
											ele[0] = classAttribute.desc;
											ele[itemCount] = classAttribute.value;
										}
										// This stores the array for both branches. In the update
										// branch, the same array is stored again.
										attributeKv[classAttribute.desc] = ele;
									}
									else
									{
										attributeKv = new Dictionary<string, string[]>();
										string[] ele = new string[subItemCount];
										ele[0] = classAttribute.desc;
										ele[itemCount] = classAttribute.value;
										attributeKv[classAttribute.desc] = ele;
									}
									attributes[kvRawType.Key] = attributeKv;
								}
							}
							itemCount++;
						}

						// Finally load it up.
						// Everything is created, so we can just insert
						foreach (KeyValuePair<string, Dictionary<string, string[]>> kvType in attributes)
						{
							ListViewGroup typeGroup = new ListViewGroup(kvType.Key, kvType.Key);
							listViewStats.Groups.Add(typeGroup);
							foreach (KeyValuePair<string, string[]> ele in kvType.Value)
							{
								// Insert our subItems
								ListViewItem lItem = new ListViewItem(ele.Value);
								lItem.UseItemStyleForSubItems = false;
								lItem.Group = typeGroup;

								// Color max value
								int pos = 1;
								int count2 = 0;
								// The maximum starts at 0, so only positive values can be marked.
								// On a tie the first class keeps the mark, and if all values are
								// zero or less nothing is colored.
								int max = 0;
								string firstElement = lItem.SubItems[0].Text.ToLower();

								// Try and color the best value.
								foreach (ListViewItem.ListViewSubItem lvsi in lItem.SubItems)
								{
									// Determine the value
									int intValue;
									// The label cell and null cells fail the parse and never count
									// as the maximum.
									if (int.TryParse(lvsi.Text, out intValue) == true &&
										intValue > max)
									{
										// initalize our "max" value, and position of the max value
										max = intValue;
										pos = count2;
									}

									// formate the output to hour:min:sec
									if (firstElement == "play time:")
									{
										lvsi.Text = getFormattedTime(lvsi.Text);
									}
									count2++;
								}

								// if we have a max value, format the output accordingly
								if (max != 0)
								{
									lItem.SubItems[pos].ForeColor = Color.Red;
								}

								// Add the item to the list
								listViewStats.Items.Add(lItem);
							}
						}
					}
				}
				listViewStats.HeaderStyle = ColumnHeaderStyle.Clickable;
				listViewStats.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			}
			else
			{
				// defaultList adds its placeholder column and item after the clear above, so they
				// never pile up.
				defaultList();
			}
			listViewStats.EndUpdate();
		}

		/// <summary>
		/// Set the directory in the open dialog to the stored steam location.
		/// </summary>
		/// <param name="directory"></param>
		private void setFileDirectory(string directory)
		{
			openFileDialog1.InitialDirectory = directory;
		}

		/// <summary>
		/// Load up our ListType Defaults
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Form1_Load(object sender, EventArgs e)
		{
			// Center any background image of the list.
			listViewStats.BackgroundImageLayout = ImageLayout.Center;
			// Set our list to something displayable, before it's loaded.
			defaultList();


			// Create our groupBy Combo box defaults
			Array enumerationMembers = Enum.GetValues(typeof(ListTypes));
			foreach (ListTypes item in enumerationMembers)
			{
				toolStripComboBox1.Items.Add(item);
			}

			// Get our possible steam directory
			possibleSteamLoc = getSteamDirectory();
			// The dialog starts in the guessed Steam folder only if that folder exists. A saved
			// dialog path, applied later in settingsDefaults, takes precedence.
			if (String.IsNullOrEmpty(possibleSteamLoc) == false &&
				Directory.Exists(possibleSteamLoc) == true)
			{
				setFileDirectory(possibleSteamLoc);
			}

			// Finally, load our defaults, if there are any
			settingsDefaults();
		}

		/// <summary>
		/// Command that attempts loading our defaults for the combo box
		/// </summary>
		private void settingsDefaults()
		{
			// Attempt reloading any settings
			if (Settings.Default.groupBy == "class")
			{
				int index = toolStripComboBox1.Items.IndexOf(ListTypes.Class);
				if (index >= 0)
				{
					// This runs before any file is parsed, so the list shows the placeholder until
					// parseFile rebuilds it.
					toolStripComboBox1.SelectedIndex = index;
					// Will trigger a loadList due to event.
				}
				else if (toolStripComboBox1.Items.Count > 0)
				{
					toolStripComboBox1.SelectedIndex = 0;
					// Will trigger a loadList due to event.
				}
			}
			else if ((Settings.Default.groupBy == "attribute"))
			{
				int index = toolStripComboBox1.Items.IndexOf(ListTypes.Attribute);
				if (index >= 0)
				{
					toolStripComboBox1.SelectedIndex = index;
					// Will trigger a loadList due to event.
				}
				else if (toolStripComboBox1.Items.Count > 0)
				{
					toolStripComboBox1.SelectedIndex = 0;
					// Will trigger a loadList due to event.
				}
			}
			else if ((Settings.Default.groupBy == "type"))
			{
				int index = toolStripComboBox1.Items.IndexOf(ListTypes.Type);
				if (index >= 0)
				{
					toolStripComboBox1.SelectedIndex = index;
					// Will trigger a loadList due to event.
				}
				else if (toolStripComboBox1.Items.Count > 0)
				{
					toolStripComboBox1.SelectedIndex = 0;
					// Will trigger a loadList due to event.
				}
			}
			else if (toolStripComboBox1.Items.Count > 0)
			{
				toolStripComboBox1.SelectedIndex = 0;
				// Will trigger a loadList due to event.
			}

			// Next check Personal records and supply.
			if (Settings.Default.basedOn == "total")
			{
				radioButtonTotal.Checked = true;
				// Will trigger a load of our Personal records
			}
			else if (Settings.Default.basedOn == "maximum")
			{
				radioButtonMaximum.Checked = true;
				// Will trigger a load of our Personal records
			}

			// Load any "check" options
			checkBoxReload.Checked = Settings.Default.AutoCheck;

			// Load the path
			string tmpPath = Settings.Default.openDialogPath;
			if (String.IsNullOrEmpty(tmpPath) == false &&
				Directory.Exists(tmpPath) == true)
			{
				openFileDialog1.InitialDirectory = tmpPath;
			}


			// And finally load up the saved path to the file, or just any possible TF2 instance we may have.
			possibleSteamLoc = Settings.Default.possibleSteamLoc;
			// A saved file path is tried first. Otherwise the guessed Steam folder is joined with
			// the dialog's default file name.
			if (possibleSteamLoc.Trim() != "" &&
				File.Exists(possibleSteamLoc) == true)
			{
				parseFile(possibleSteamLoc);
			}
			else
			{
				possibleSteamLoc = getSteamDirectory() + "\\" + openFileDialog1.FileName;
				if (File.Exists(possibleSteamLoc) == true)
				{
					parseFile(possibleSteamLoc);
				}
			}
		}

		/// <summary>
		/// Set the list to something generic.
		/// </summary>
		private void defaultList()
		{
			listViewStats.Columns.Add("");
			listViewStats.Items.Add(new ListViewItem("No items Available"));
			listViewStats.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
		}

		/// <summary>
		/// Get the top level steam folder.  We pass this to the dialog, and can try opening it.
		/// </summary>
		/// <returns>if successfull, string path to steam folder.  Else empty string.</returns>
		private string getSteamDirectory()
		{
			// Only this fixed install path is probed. If it is missing, the result is empty.
			string steamPath = @"C:\Program Files\Steam\steamapps\";
			
			string retval = "";
			if (Directory.Exists(steamPath) == true)
			{


				// first get the TF2 Directory.
				retval = steamPath;
				// The first subfolder whose name contains "@" is taken. The result goes deeper
				// only as far as the "team fortress 2" and "tf" folders exist, so it may stop at
				// any level.
				string[] dirs = Directory.GetDirectories(steamPath, "*@*");
				if (dirs.Length > 0)
				{
					retval = dirs[0];
					string retval2 = Path.Combine(retval, "team fortress 2");
					if (Directory.Exists(retval2))
					{
						retval = retval2;
						retval2 = Path.Combine(retval, "tf");
						if (Directory.Exists(retval2))
						{
							retval = retval2;
						}
					}
				}
			}
			return retval;
		}


		/// <summary>
		/// Reload the file ReferredTo by the "Load" event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void reloadLastFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// This reloads whatever path was last set, either by the Load dialog or by
			// settingsDefaults.
			parseFile(possibleSteamLoc);
		}

		/// <summary>
		/// Will reload the list after the user chooses a different type of list.
		/// Our default option is for displaying Class Stats, so we store it as the default.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbListType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The list is rebuilt before the setting is updated. The stored names match the
			// strings checked in settingsDefaults.
			loadListView();

			// Make sure they have and object selected.
			if (toolStripComboBox1.Items.Count > 0 && toolStripComboBox1.SelectedItem != null)
			{
				// Change our default setting
				if ((ListTypes)toolStripComboBox1.SelectedItem == ListTypes.Class)
				{
					Settings.Default.groupBy = "class";
				}
				else if ((ListTypes)toolStripComboBox1.SelectedItem == ListTypes.Attribute)
				{
					Settings.Default.groupBy = "attribute";
				}
				else if ((ListTypes)toolStripComboBox1.SelectedItem == ListTypes.Type)
				{
					Settings.Default.groupBy = "type";
				}
			}
		}

		/// <summary>
		/// Event handler for the "exit" click on the button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButton3_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Our about button's event handler.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			MessageBox.Show(this, "TF2 Stats Parser v0.2\r\n  Copyright © 2008 \r\n\r\n-Kestrel",
				"About", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}

		/// <summary>
		/// Event handler for the PR load.  This redoes the load, and changes
		/// our default option accordingly.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void radioButtonTotal_CheckedChanged(object sender, EventArgs e)
		{
			loadPersonalRecords();
			Settings.Default.basedOn = "total";
		}

		/// <summary>
		/// Event handler for the PR load.  This redoes the load, and changes
		/// our default option accordingly.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void radioButtonMaximum_CheckedChanged(object sender, EventArgs e)
		{
			loadPersonalRecords();
			Settings.Default.basedOn = "maximum";
		}

		private void Form1_SizeChanged(object sender, EventArgs e)
		{
			// Minimizing hides the form, leaving only the tray icon. It is brought back through
			// the icon's Restore item or a double-click.
			if (WindowState == FormWindowState.Minimized)
			{
				this.Hide();
			}
		}
				
		/// <summary>
		/// Event Handler for "Auto Reload".
		/// Reloads the file when it was written since the last load.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timer1_Tick(object sender, EventArgs e)
		{
			// The timer runs every 60 seconds while Auto Reload is checked. A reload happens only
			// when the file's write time is newer than the one recorded by the last parse.
			if (File.Exists(possibleSteamLoc))
			{
				DateTime newTime = File.GetLastWriteTime(possibleSteamLoc);
				if (newTime > lastWrittenTime)
				{
					parseFile(possibleSteamLoc);
				}
			}
		}

		/// <summary>
		/// Event handler for our check box to reload the listview after any changes,
		/// if any.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Default.AutoCheck = checkBoxReload.Checked;
			if (checkBoxReload.Checked)
			{
				timer1.Enabled = true;
			}
			else
			{
				timer1.Enabled = false;
			}
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Settings changed during the session are written to disk only here.
			saveConfig();
		}

		private void saveConfig()
		{
			Settings.Default.Save();
		}

		private void checkBoxReload_MouseHover(object sender, EventArgs e)
		{
			toolTip1.Show("Periodically checks if the last loaded Stats file has changed, and reloads it if necessary.", checkBoxReload);
		}
		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Personal Records", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Scout", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Spy", System.Windows.Forms.HorizontalAlignment.Left);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTF2Stats));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioButtonMaximum = new System.Windows.Forms.RadioButton();
			this.radioButtonTotal = new System.Windows.Forms.RadioButton();
			this.listViewRecords = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.listViewStats = new System.Windows.Forms.ListView();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonLoad = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonReLoad = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.checkBoxReload = new System.Windows.Forms.CheckBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.listViewRecords);
			this.groupBox1.Controls.Add(this.listViewStats);
			this.groupBox1.Location = new System.Drawing.Point(12, 42);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(918, 476);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Stats";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.radioButtonMaximum);
			this.groupBox2.Controls.Add(this.radioButtonTotal);
			this.groupBox2.Location = new System.Drawing.Point(648, 19);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(264, 48);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Based On";
			// 
			// radioButtonMaximum
			// 
			this.radioButtonMaximum.AutoSize = true;
			this.radioButtonMaximum.Checked = true;
			this.radioButtonMaximum.Location = new System.Drawing.Point(151, 19);
			this.radioButtonMaximum.Name = "radioButtonMaximum";
			this.radioButtonMaximum.Size = new System.Drawing.Size(69, 17);
			this.radioButtonMaximum.TabIndex = 1;
			this.radioButtonMaximum.TabStop = true;
			this.radioButtonMaximum.Text = "Maximum";
			this.radioButtonMaximum.UseVisualStyleBackColor = true;
			this.radioButtonMaximum.CheckedChanged += new System.EventHandler(this.radioButtonMaximum_CheckedChanged);
			// 
			// radioButtonTotal
			// 
			this.radioButtonTotal.AutoSize = true;
			this.radioButtonTotal.Location = new System.Drawing.Point(53, 19);
			this.radioButtonTotal.Name = "radioButtonTotal";
			this.radioButtonTotal.Size = new System.Drawing.Size(49, 17);
			this.radioButtonTotal.TabIndex = 0;
			this.radioButtonTotal.Text = "Total";
			this.radioButtonTotal.UseVisualStyleBackColor = true;
			this.radioButtonTotal.CheckedChanged += new System.EventHandler(this.radioButtonTotal_CheckedChanged);
			// 
			// listViewRecords
			// 
			this.listViewRecords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewRecords.BackColor = System.Drawing.SystemColors.ControlLight;
			this.listViewRecords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2});
			this.listViewRecords.FullRowSelect = true;
			listViewGroup1.Header = "Personal Records";
			listViewGroup1.Name = "Personal Records";
			listViewGroup1.Tag = "Personal Records";
			this.listViewRecords.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
				listViewGroup1});
			this.listViewRecords.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewRecords.Location = new System.Drawing.Point(648, 73);
			this.listViewRecords.Name = "listViewRecords";
			this.listViewRecords.Size = new System.Drawing.Size(264, 397);
			this.listViewRecords.TabIndex = 1;
			this.listViewRecords.UseCompatibleStateImageBehavior = false;
			this.listViewRecords.View = System.Windows.Forms.View.Details;
			// 
			// listViewStats
			// 
			this.listViewStats.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewStats.BackColor = System.Drawing.SystemColors.ControlLight;
			this.listViewStats.FullRowSelect = true;
			listViewGroup2.Header = "Scout";
			listViewGroup2.Name = "listViewGroup1";
			listViewGroup3.Header = "Spy";
			listViewGroup3.Name = "listViewGroup2";
			this.listViewStats.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
				listViewGroup2,
				listViewGroup3});
			this.listViewStats.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewStats.Location = new System.Drawing.Point(6, 19);
			this.listViewStats.Name = "listViewStats";
			this.listViewStats.Size = new System.Drawing.Size(623, 451);
			this.listViewStats.TabIndex = 0;
			this.listViewStats.UseCompatibleStateImageBehavior = false;
			this.listViewStats.View = System.Windows.Forms.View.Details;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "tf2_playerstats.dmx";
			this.openFileDialog1.Filter = "TF2 Stats file (*.dmx)|*.dmx";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 544);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(942, 22);
			this.statusStrip1.TabIndex = 2;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "spy.jpg");
			this.imageList1.Images.SetKeyName(1, "demoman.jpg");
			this.imageList1.Images.SetKeyName(2, "engineer.jpg");
			this.imageList1.Images.SetKeyName(3, "heavy.jpg");
			this.imageList1.Images.SetKeyName(4, "medic.jpg");
			this.imageList1.Images.SetKeyName(5, "pyro.jpg");
			this.imageList1.Images.SetKeyName(6, "scout.jpg");
			this.imageList1.Images.SetKeyName(7, "sniper.jpg");
			this.imageList1.Images.SetKeyName(8, "soldier.jpg");
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripButtonLoad,
				this.toolStripButtonReLoad,
				this.toolStripSeparator1,
				this.toolStripComboBox1,
				this.toolStripLabel1,
				this.toolStripButton1,
				this.toolStripButtonExit});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(942, 39);
			this.toolStrip1.TabIndex = 5;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonLoad
			// 
			this.toolStripButtonLoad.Image = Resources.Load2;
			this.toolStripButtonLoad.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonLoad.Name = "toolStripButtonLoad";
			this.toolStripButtonLoad.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStripButtonLoad.Size = new System.Drawing.Size(66, 36);
			this.toolStripButtonLoad.Text = "Load";
			this.toolStripButtonLoad.ToolTipText = "Load A Stats File";
			this.toolStripButtonLoad.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
			// 
			// toolStripButtonReLoad
			// 
			this.toolStripButtonReLoad.Enabled = false;
			this.toolStripButtonReLoad.Image = Resources.Refresh;
			this.toolStripButtonReLoad.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonReLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonReLoad.Name = "toolStripButtonReLoad";
			this.toolStripButtonReLoad.Size = new System.Drawing.Size(109, 36);
			this.toolStripButtonReLoad.Text = "Reload Latest";
			this.toolStripButtonReLoad.ToolTipText = "Reload Last Loaded Stats File";
			this.toolStripButtonReLoad.Click += new System.EventHandler(this.reloadLastFileToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripComboBox1
			// 
			this.toolStripComboBox1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBox1.Name = "toolStripComboBox1";
			this.toolStripComboBox1.Size = new System.Drawing.Size(121, 39);
			this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.cbListType_SelectedIndexChanged);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(51, 36);
			this.toolStripLabel1.Text = "Group By";
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.Image = Resources.About;
			this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(72, 36);
			this.toolStripButton1.Text = "About";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripButtonExit
			// 
			this.toolStripButtonExit.Image = Resources.Delete;
			this.toolStripButtonExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExit.Name = "toolStripButtonExit";
			this.toolStripButtonExit.Size = new System.Drawing.Size(61, 36);
			this.toolStripButtonExit.Text = "Exit";
			this.toolStripButtonExit.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			// 
			// checkBoxReload
			// 
			this.checkBoxReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxReload.AutoSize = true;
			this.checkBoxReload.Location = new System.Drawing.Point(845, 524);
			this.checkBoxReload.Name = "checkBoxReload";
			this.checkBoxReload.Size = new System.Drawing.Size(85, 17);
			this.checkBoxReload.TabIndex = 6;
			this.checkBoxReload.Text = "Auto Reload";
			this.checkBoxReload.UseVisualStyleBackColor = true;
			this.checkBoxReload.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.checkBoxReload.MouseHover += new System.EventHandler(this.checkBoxReload_MouseHover);
			// 
			// timer1
			// 
			this.timer1.Interval = 60000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// frmTF2Stats
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(942, 566);
			this.Controls.Add(this.checkBoxReload);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(675, 600);
			this.Name = "Form1";
			this.Text = "TF2 Stats";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
