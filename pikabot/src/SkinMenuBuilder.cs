/*
 * Rebuilds a skin menu with one default entry plus one entry per distinct skin name read from the
 * XML files in SkinDirectory, and caches a file-backed skin resource under each name. Every
 * entry's click runs Skin_Applied, which either clears the main window's skin or loads the
 * cached resource and applies it.
 */
using Nevron.UI.WinForm.Controls;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
public static class SkinMenuBuilder
{
	public static string SkinDirectory = Application.StartupPath + ResourceStringLoader.GetString(-1425434042);

	/// <summary>
	/// Keyed by skin name and cleared on each rebuild, so it always matches the current menu
	/// entries.
	/// </summary>
	private static Dictionary<string, NSkinResource> MySkins = new Dictionary<string, NSkinResource>();

	public static void BuildSkinCommands(NCommand rootCommand)
	{
		MySkins.Clear();
		rootCommand.Commands.Clear();
		NCommand nCommand = new NCommand();
		nCommand.Properties.Text = ResourceStringLoader.GetString(-1425433969);
		// The empty tag marks the default entry, which Skin_Applied applies as a null skin.
		nCommand.Properties.Tag = string.Empty;
		nCommand.Click += Skin_Applied;
		rootCommand.Commands.Add(nCommand);
		if (Directory.Exists(SkinDirectory))
		{
			DirectoryInfo directoryInfo = new DirectoryInfo(SkinDirectory);
			FileInfo[] files = directoryInfo.GetFiles(ResourceStringLoader.GetString(-1425434013));
			foreach (FileInfo fileInfo in files)
			{
				XmlDocument xmlDocument = new XmlDocument();
				// With no resolver, external references are not fetched while the XML is parsed.
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(File.ReadAllText(fileInfo.FullName));
				XmlElement xmlElement = (XmlElement)xmlDocument.GetElementsByTagName(ResourceStringLoader.GetString(-1425434001))[0];
				string innerXml = xmlElement.GetElementsByTagName(ResourceStringLoader.GetString(-1425433989))[0].InnerXml;
				// When several files share a skin name, only the first one enumerated gets an
				// entry.
				if (!MySkins.ContainsKey(innerXml))
				{
					nCommand = new NCommand();
					nCommand.Properties.Text = innerXml;
					nCommand.Properties.Tag = innerXml;
					if (MySkins.Count == 0)
					{
						// Only the first skin entry starts a group, which separates the skins from
						// the default entry.
						nCommand.Properties.BeginGroup = true;
					}
					nCommand.Click += Skin_Applied;
					NSkinResource value = new NSkinResource(SkinResourceType.File, innerXml, string.Empty, fileInfo.FullName);
					MySkins.Add(innerXml, value);
					rootCommand.Commands.Add(nCommand);
				}
			}
		}
	}

	private static void Skin_Applied(object sender, CommandEventArgs e)
	{
		NCommand nCommand = (NCommand)sender;
		MainForm mainForm = Program.MainWindow;
		if (nCommand.Properties.Tag.ToString() == string.Empty)
		{
			mainForm.ApplySkin(null);
			return;
		}
		NSkin nSkin = new NSkin();
		// Text holds the same name that was used as the dictionary key.
		nSkin.Load(MySkins[nCommand.Properties.Text]);
		mainForm.ApplySkin(nSkin);
	}
}
