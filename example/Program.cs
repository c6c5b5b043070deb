/*
 * Runs each of two package classes through a shell's calls: it registers a fresh toolbox as both
 * toolbox services, sites the package, then calls ResetDefaults to raise the set-up event and then
 * the upgrade event.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Pridabex.AceoffixPkg;

namespace Example
{
	/// <summary>
	/// Does the shell's part for each package class: sites it with a toolbox, sets the toolbox up,
	/// then upgrades it, and prints the toolbox after each step.
	/// </summary>
	class Program
	{
		static void Main()
		{
			foreach (Package package in new Package[] { new AceoffixPkg(), new AceoffixPkgPackage() })
			{
				// Each package gets a new toolbox, so one package's items never show up in the
				// next package's printout.
				Toolbox toolbox = new Toolbox();
				ServiceContainer services = new ServiceContainer();
				// The same object goes under both service types, so the package reaches one
				// toolbox through either interface.
				services.AddService(typeof(IToolboxService), toolbox);
				services.AddService(typeof(IVsToolbox), toolbox);
				package.SetSite(services);
				package.ResetDefaults((uint)__VSPKGRESETFLAGS.PKGRF_TOOLBOXITEMS);
				Print(package.GetType().Name + " after set-up", toolbox);
				package.ResetDefaults((uint)__VSPKGRESETFLAGS.PKGRF_TOOLBOXSETUP);
				Print(package.GetType().Name + " after upgrade", toolbox);
			}
		}

		static void Print(string title, Toolbox toolbox)
		{
			Console.WriteLine("{0}: selected tab \"{1}\"", title, toolbox.SelectedCategory);
			// Categorized items are printed under their tabs first, then the items that have no
			// category.
			foreach (string tab in toolbox.Tabs.Keys)
			{
				Console.WriteLine("  tab \"{0}\"", tab);
				foreach (ToolboxItem item in toolbox.Tabs[tab])
				{
					Console.WriteLine("    {0} ({1})", item.DisplayName, item.TypeName);
				}
			}
			Console.WriteLine("  without a category");
			foreach (ToolboxItem item in toolbox.Uncategorized)
			{
				Console.WriteLine("    {0} ({1})", item.DisplayName, item.TypeName);
			}
		}
	}
}
