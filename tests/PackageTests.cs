/*
 * Drives each package class as the shell does. The test sites the package in a ServiceContainer
 * that serves one Toolbox under both toolbox interfaces, then runs toolbox set-up twice and
 * toolbox upgrade once, checking the tab after each step.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Xunit;

namespace Pridabex.AceoffixPkg.Tests
{
	public class PackageTests
	{
		/// <summary>
		/// Load, toolbox set-up and toolbox upgrade, driven as the shell drives the package, with
		/// the stand-in aceoffix.dll beside AceoffixPkg.dll.
		/// </summary>
		[Theory]
		[InlineData(typeof(AceoffixPkg))]
		[InlineData(typeof(AceoffixPkgPackage))]
		public void SetUpFillsTheTabAndUpgradeMovesTheItemsOff(Type packageType)
		{
			string tab = "Aceoffix WebForm";
			string[] components = { "DocumentFrame", "FormFiller", "Page Viewer" };
			Toolbox toolbox = new Toolbox();
			// The tab starts with a placeholder item, and the first check expects only the three
			// components, so set-up must clear the tab before filling it.
			toolbox.AddToolboxItem(new ToolboxItem(typeof(Component)), tab);
			ServiceContainer services = new ServiceContainer();
			services.AddService(typeof(IToolboxService), toolbox);
			services.AddService(typeof(IVsToolbox), toolbox);
			Package package = (Package)Activator.CreateInstance(packageType);
			package.SetSite(services);

			package.ResetDefaults((uint)__VSPKGRESETFLAGS.PKGRF_TOOLBOXITEMS);
			// Names are sorted because item order isn't asserted. "Page Viewer" comes from the
			// component's DisplayName attribute.
			Assert.Equal(components, toolbox.Tabs[tab].Select(item => item.DisplayName).OrderBy(name => name));
			Assert.Equal(tab, toolbox.SelectedCategory);

			package.ResetDefaults((uint)__VSPKGRESETFLAGS.PKGRF_TOOLBOXITEMS);
			// A second set-up must not add the items again.
			Assert.Equal(components, toolbox.Tabs[tab].Select(item => item.DisplayName).OrderBy(name => name));

			package.ResetDefaults((uint)__VSPKGRESETFLAGS.PKGRF_TOOLBOXSETUP);
			Assert.Empty(toolbox.Tabs[tab]);
			// After an upgrade the items are expected to have moved off the tab and into the items
			// without a category.
			Assert.Equal(components, toolbox.Uncategorized.Select(item => item.DisplayName).OrderBy(name => name));
		}
	}
}
