using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace DesignMan.Properties
{
	[CompilerGenerated]
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	internal class Resources
	{
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					ResourceManager resourceManager = new ResourceManager("DesignMan.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = resourceManager;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static Bitmap EditPDF
		{
			get
			{
				object @object = ResourceManager.GetObject("EditPDF", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Gataway
		{
			get
			{
				object @object = ResourceManager.GetObject("Gataway", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap GatewayInfo
		{
			get
			{
				object @object = ResourceManager.GetObject("GatewayInfo", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Group
		{
			get
			{
				object @object = ResourceManager.GetObject("Group", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Internet
		{
			get
			{
				object @object = ResourceManager.GetObject("Internet", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap invisible
		{
			get
			{
				object @object = ResourceManager.GetObject("invisible", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap off
		{
			get
			{
				object @object = ResourceManager.GetObject("off", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap on
		{
			get
			{
				object @object = ResourceManager.GetObject("on", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Options
		{
			get
			{
				object @object = ResourceManager.GetObject("Options", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap plugin
		{
			get
			{
				object @object = ResourceManager.GetObject("plugin", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap search
		{
			get
			{
				object @object = ResourceManager.GetObject("search", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap StampBackColor
		{
			get
			{
				object @object = ResourceManager.GetObject("StampBackColor", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap visible
		{
			get
			{
				object @object = ResourceManager.GetObject("visible", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap Wait
		{
			get
			{
				object @object = ResourceManager.GetObject("Wait", resourceCulture);
				return (Bitmap)@object;
			}
		}
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources()
		{
		}

		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;
	}
}
