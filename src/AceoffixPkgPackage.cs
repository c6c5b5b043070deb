using System;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using Microsoft.Win32;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Collections;
using System.Drawing.Design;


namespace Pridabex.AceoffixPkg
{
	/// <summary>
	/// This is the class that implements the package exposed by this assembly.
	///
	/// The minimum requirement for a class to be considered a valid package for Visual Studio
	/// is to implement the IVsPackage interface and register itself with the shell.
	/// This package uses the helper classes defined inside the Managed Package Framework (MPF)
	/// to do it: it derives from the Package class that provides the implementation of the
	/// IVsPackage interface and uses the registration attributes defined in the framework to
	/// register itself and its components with the shell. These attributes tell the pkgdef creation
	///	utility what data to put into .pkgdef file.
	/// </summary>
	/// <remarks>
	/// To get loaded into VS, the package must be referred by &lt;Asset Type="Microsoft.VisualStudio.VsPackage" ...&gt; in .vsixmanifest file.
	/// </remarks>
	[PackageRegistration(UseManagedResourcesOnly = true)]
	[DefaultRegistryRoot("Software\\Microsoft\\VisualStudio\\10.0")]
	// This attribute is used to register the information needed to show this package
	// in the Help/About dialog of Visual Studio.
	[InstalledProductRegistration("#110", "#112", "1.0", IconResourceID = 400)]
	[Guid("1824c546-f13c-42a9-9a94-8b9cfb3449df")]
    [ProvideToolboxItems(8)]
    public sealed class AceoffixPkgPackage : Package
	{
        /// <summary>
        /// Name of the toolbox tab; also the first argument of the single category built in
        /// Initialize.
        /// </summary>
        public static string WebFormTabName = "Aceoffix WebForm";


        private ArrayList m_Categories;

		/// <summary>
		/// Default constructor of the package.
		/// Inside this method you can place any initialization code that does not require
		/// any Visual Studio service because at this point the package object is created but
		/// not sited yet inside Visual Studio environment. The place to do all the other
		/// initialization is the Initialize method.
		/// </summary>
		public AceoffixPkgPackage()
		{
			Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Entering constructor for: {0}", this.ToString()));
		}

		protected override void Initialize()
		{
			Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Entering Initialize() of: {0}",this.ToString()));
			base.Initialize();

			// Handlers are attached before any category exists; they only walk m_Categories, which
			// is filled below in this same method.
			base.ToolboxInitialized += new EventHandler(OnToolboxInitialized);
            base.ToolboxUpgraded += new EventHandler(OnToolboxUpgraded);
			m_Categories = new ArrayList();

			// The folder of the first module of this assembly, so the control library is looked up
			// next to the add-in rather than in the IDE's working directory.
			string szAssemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            AceTabCategory webFormTabCategory = new AceTabCategory(WebFormTabName, new string[] { "aceoffix.dll" }, szAssemblyLocation);
			m_Categories.Add(webFormTabCategory);
            // Each category is initialized here, before either toolbox event can reach Register or
            // UnRegister.
            for (int i = 0; i < m_Categories.Count; ++i)
            {
					((AceTabCategory)m_Categories[i]).Initialize();
            }

		}
		/// <summary>
		/// Raised when the toolbox is being set up; each category adds its controls using both
		/// services. Either service may come back null from the "as" cast, and that null is passed
		/// on unchanged.
		/// </summary>
		private void OnToolboxInitialized(object sender, EventArgs e)
		{
			// register the item with the Toolbox Service
			IToolboxService TBS = GetService(typeof(IToolboxService)) as IToolboxService;
            // Register the item with the VS toolbox service
            IVsToolbox toolbox = GetService(typeof(IVsToolbox)) as IVsToolbox;
            for (int i = 0; i < m_Categories.Count; ++i)
            {
                    ((AceTabCategory)m_Categories[i]).Register(TBS, toolbox);
            }
		}

        /// <summary>
        /// Raised when the toolbox version changes; each category removes its items so a later
        /// set-up can add them again without duplicates.
        /// </summary>
        private void OnToolboxUpgraded(object sender, System.EventArgs e)
        {
            IToolboxService TBS = GetService(typeof(IToolboxService)) as IToolboxService;
            for (int i = 0; i < m_Categories.Count; ++i)
            {
                ((AceTabCategory)m_Categories[i]).UnRegister(TBS);
            }
         }
	}
}
