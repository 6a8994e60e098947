using System.Drawing;
using System.Resources;

namespace TF2Stats.Properties
{
	/// <summary>
	/// Strongly typed access to the images and icon in Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceMan;

		/// <summary>
		/// The resource manager for this assembly's Properties.Resources.
		/// </summary>
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("TF2Stats.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static Bitmap About
		{
			get { return (Bitmap)ResourceManager.GetObject("About"); }
		}

		internal static Bitmap Delete
		{
			get { return (Bitmap)ResourceManager.GetObject("Delete"); }
		}

		internal static Bitmap Load2
		{
			get { return (Bitmap)ResourceManager.GetObject("Load2"); }
		}

		internal static Bitmap Refresh
		{
			get { return (Bitmap)ResourceManager.GetObject("Refresh"); }
		}

		internal static Icon tf2icon
		{
			get { return (Icon)ResourceManager.GetObject("tf2icon"); }
		}
	}
}
