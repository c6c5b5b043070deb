namespace Pridabex.AceoffixPkg
{
	using System;
	using Microsoft.VisualStudio.Shell;
	using System.Runtime.InteropServices;
	using System.Collections;
	using System.IO; 
	using System.Diagnostics;
	using System.Globalization;
	using System.Drawing.Design;

	#region Package Members

	/// <summary>
	/// This is the class that implements the package exposed by this assembly.
	/// The minimum requirement for a class to be considered a valid package for Visual Studio
	/// is to implement the IVsPackage interface and register itself with the shell.
	/// This package uses the helper classes defined inside the Managed Package Framework (MPF)
	/// to do it: it derives from the Package class that provides the implementation of the 
	/// IVsPackage interface and uses the registration attributes defined in the framework to
	/// register itself and its components with the shell.
	/// </summary>
	[PackageRegistration(UseManagedResourcesOnly = true)]
	[InstalledProductRegistration(false, "#110", "#112", "1.0", IconResourceID = 400)] // Info on this package for Help/About
	[Guid(GuidList.guidAceoffixPkgPkgString)]
	[ProvideToolboxItems(8)]
	[DefaultRegistryRoot("Software\\Microsoft\\VisualStudio\\8.0")]
	[ProvideLoadKey("Standard", "1.0", "AceoffixPkg", "Pridabex", 114)]

	public sealed class AceoffixPkg : Package 
	{		
		/// <summary>
		/// One entry per toolbox tab. Each entry is filled once in Initialize and then reused by
		/// both toolbox events.
		/// </summary>
		private	ArrayList	m_Categories;
		/// <summary>
		/// This is the tab caption and also the key used to find, clear and refill the tab, so
		/// renaming it leaves the items under the old name behind.
		/// </summary>
		public static string WebFormTabName = "Aceoffix WebForm";

		/// <summary>
		/// Default constructor of the package.
		/// Inside this method you can place any initialization code that does not require 
		/// any Visual Studio service because at this point the package object is created but 
		/// not sited yet inside Visual Studio environment. The place to do all the other 
		/// initialization is the Initialize method.
		/// </summary>
		public AceoffixPkg()
		{
			Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Entering constructor for: {0}", this.ToString()));
		}

		/// <summary>
		/// Initialization of the package; this method is called right after the package is sited, so this is the place
		/// where you can put all the initialization code that rely on services provided by VisualStudio.
		/// </summary>
		protected override void Initialize()
		{
			string	layoutRootPath;
			Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Entering Initialize() of: {0}", this.ToString()));
			// The base class must run before the event hooks and GetService calls below, because
			// it sites the package.
			base.Initialize();
			// Hook toolbox init and upgrade events.
			ToolboxInitialized += new EventHandler(OnToolboxInitialized);
			// The handlers read m_Categories, which is filled later in this method. Nothing in
			// this method raises the events, so the list is ready before they can fire.
			ToolboxUpgraded += new EventHandler(OnToolboxUpgraded);
			m_Categories = new ArrayList();
			// Components are looked up next to this package's own module. For example, a package
			// at C:\Ext\Pkg.dll searches C:\Ext\aceoffix.dll.
			layoutRootPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
			// Names listed here that are missing from that folder are skipped silently, which
			// leaves the tab empty.
			AceTabCategory	webFormTabCategory = new AceTabCategory(WebFormTabName, new string[] { @"aceoffix.dll" }, layoutRootPath);
			m_Categories.Add(webFormTabCategory);
			// Scanning happens once here, so later toolbox events only add and remove items that
			// were already built.
			for(int catIndex = 0; catIndex < m_Categories.Count; catIndex++)
			{
				((AceTabCategory)m_Categories[catIndex]).Initialize();
			}
		}
		#endregion

		#region Toolbox Hooks

		private void OnToolboxInitialized(object sender, EventArgs e)
		{
			// The "as" casts give null if a service is unavailable. Register calls members on both
			// services without checking for null.
			IToolboxService toolboxService = GetService(typeof(IToolboxService)) as IToolboxService;
			Microsoft.VisualStudio.Shell.Interop.IVsToolbox toolbox = GetService(typeof(Microsoft.VisualStudio.Shell.Interop.IVsToolbox)) as Microsoft.VisualStudio.Shell.Interop.IVsToolbox;
			for (int catIndex = 0; catIndex < m_Categories.Count; catIndex++)
			{
				((AceTabCategory)m_Categories[catIndex]).Register(toolboxService, toolbox);
			}
		}

		/// <summary>
		/// On upgrade the items are put back without a tab name; the shell places them.
		/// </summary>
		private void OnToolboxUpgraded(object sender, EventArgs e)
		{
			IToolboxService toolboxService = GetService(typeof(IToolboxService)) as IToolboxService;
			for (int catIndex = 0; catIndex < m_Categories.Count; catIndex++)
			{
				((AceTabCategory)m_Categories[catIndex]).UnRegister(toolboxService);
			}
		}

		#endregion
	}
}
