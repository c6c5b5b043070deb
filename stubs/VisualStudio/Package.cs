// Stand-in for Package of Visual Studio's Managed Package Framework (Microsoft.VisualStudio.Shell.15.0).
// The real class needs WPF once a package is sited, and Mono has no WPF. This one holds only what the
// two package classes call, and the two calls with which the shell drives a package.
using System;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Shell
{
	public abstract class Package
	{
		private IServiceProvider m_Site;

		public event EventHandler ToolboxInitialized;
		public event EventHandler ToolboxUpgraded;

		/// <summary>
		/// Keeps the site and then initializes the package, as the shell's load does.
		/// </summary>
		public void SetSite(IServiceProvider site)
		{
			m_Site = site;
			Initialize();
		}

		protected virtual void Initialize()
		{
		}

		protected object GetService(Type serviceType)
		{
			return m_Site.GetService(serviceType);
		}

		/// <summary>
		/// Raises ToolboxInitialized when the shell sets up the toolbox, and ToolboxUpgraded when it
		/// upgrades it, as the shell's IVsPackage.ResetDefaults does.
		/// </summary>
		public void ResetDefaults(uint flags)
		{
			if (flags == (uint)__VSPKGRESETFLAGS.PKGRF_TOOLBOXITEMS && ToolboxInitialized != null)
			{
				ToolboxInitialized(this, EventArgs.Empty);
			}
			else if (flags == (uint)__VSPKGRESETFLAGS.PKGRF_TOOLBOXSETUP && ToolboxUpgraded != null)
			{
				ToolboxUpgraded(this, EventArgs.Empty);
			}
		}
	}
}
