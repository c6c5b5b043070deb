/*
 * Collects component types from a fixed list of assembly files in one directory and places them as
 * toolbox items on one named tab. Initialize builds the item list once: BuildAssemblyList loads
 * each existing file, and AppendAssemblyToolboxItems filters its types and creates items. Register
 * clears the tab and adds the cached items under the tab name. UnRegister removes the tab's items
 * and re-adds the cached ones. Both read m_ToolboxItems, so Initialize must run first.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Reflection;
using System.IO;
using System.Globalization;
using System.Diagnostics;
using System.Drawing.Design;

namespace Pridabex.AceoffixPkg
{
	class AceTabCategory
	{
		private string[]	m_Assemblies;
		private string		m_Name;
		private string		m_Path;
		/// <summary>
		/// Null until Initialize fills it; a non-null list, even an empty one, stops Initialize
		/// from scanning again.
		/// </summary>
		private ArrayList	m_ToolboxItems;

		public AceTabCategory(string name, string[] assemblies, string path)
		{
			m_Name = name;
			m_Assemblies = assemblies;
			m_Path = path;
		}

		public void AppendAssemblyToolboxItems(Assembly assembly, ArrayList toolboxItems)
		{
			Type[] types = assembly.GetTypes();
			foreach (Type type in types)
			{
				// must implement IComponent
				if (typeof(IComponent).IsAssignableFrom(type) == false)
					continue;
				// type can't itself be abstract
				if (type.IsAbstract)
					continue;
				// type must have a suitable constructor or factory method
				if (type.GetConstructor(new Type[] { typeof(Type) }) == null && type.GetConstructor(new Type[] { }) == null)
					continue;
				// check for an associated toolbox item
				AttributeCollection attributes = TypeDescriptor.GetAttributes(type);
				ToolboxItemAttribute toolboxItemAttribute = attributes[typeof(ToolboxItemAttribute)] as ToolboxItemAttribute;
				ToolboxItem toolboxItem = null;
				// If the lookup gives null or None, toolboxItem stays null and the check below
				// drops the type.
				if (toolboxItemAttribute != null && !toolboxItemAttribute.Equals(ToolboxItemAttribute.None))
				{
					try
					{
						// A default attribute yields a plain ToolboxItem. A non-default one names
						// a ToolboxItem subclass, built through its Type constructor or else a
						// parameterless constructor followed by Initialize. Any exception skips
						// the type.
						if (toolboxItemAttribute.IsDefaultAttribute() == false)
						{
							// if we have a toolbox item we need to create it
							toolboxItem = null;
							Type	ct = toolboxItemAttribute.ToolboxItemType;
							ConstructorInfo ci = ct.GetConstructor(new Type[] { typeof(Type) });
							if (ci != null && ct != null)
							{
								// construct with type ref
								toolboxItem = (ToolboxItem)ci.Invoke(new object[] { type });
							}
							else
							{
								// no default constructor so look for a parameterless one
								ci = ct.GetConstructor(new Type[] { });
								if (ci != null)
								{
									toolboxItem = (ToolboxItem)ci.Invoke(new object[] { });
									toolboxItem.Initialize(type);
								}
							}
						}
						else
						{
							toolboxItem = new ToolboxItem(type);
						}
					}
					catch (Exception)
					{
						// this type gives no item; try the next type...
						continue;
					}
				}
				if (toolboxItem != null)
				{
					// see if we have a display name attribute
					DisplayNameAttribute displayNameAttribute = attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
					if (displayNameAttribute != null && displayNameAttribute.IsDefaultAttribute() == false)
					{
						toolboxItem.DisplayName = displayNameAttribute.DisplayName;
					}
					toolboxItems.Add(toolboxItem);
				}
			}
		}

		public ArrayList BuildAssemblyList()
		{
			ArrayList assemblies = new ArrayList();
			DirectoryInfo	td = new DirectoryInfo(m_Path);
			for (int assemblyIndex = 0; assemblyIndex < m_Assemblies.Length; assemblyIndex++)
			{
				// Names in m_Assemblies are relative to m_Path. Missing files and files that fail
				// to load are left out, so the result can be shorter than m_Assemblies.
				FileInfo	fi = new FileInfo(Path.Combine(m_Path, m_Assemblies[assemblyIndex]));
				if (fi.Exists)
				{
					try 
					{
						AceAssemblyInfo assemblyInfo = AceAssemblyInfo.FromPath(fi.FullName);
						if (assemblyInfo != null)
							assemblies.Add(assemblyInfo);
					}
					catch (Exception)
					{
						// try next assembly...
					}
				}
			}

			return assemblies;
		}

		public void Initialize()
		{
			if (m_ToolboxItems == null)
			{
				m_ToolboxItems = new ArrayList();
				ArrayList assemblies = BuildAssemblyList();
				for (int assemblyIndex = 0; assemblyIndex < assemblies.Count; assemblyIndex++)
				{
					try 
					{
						// If an exception occurs here or inside AppendAssemblyToolboxItems, the
						// rest of that assembly's types are dropped, but items already appended
						// stay in the list.
						Assembly assembly = ((AceAssemblyInfo)assemblies[assemblyIndex]).GetAssembly();
						if (assembly != null)
							AppendAssemblyToolboxItems(assembly, m_ToolboxItems);
					}
					catch (Exception)
					{
						// Next assembly
					}
				}
			}
		}

		public void Register(IToolboxService toolboxService, Microsoft.VisualStudio.Shell.Interop.IVsToolbox toolbox)
		{
			toolboxService.Refresh();

			// Everything under m_Name is removed and the tab deleted before the cached items are
			// added back.
			ToolboxItemCollection builtInItems = toolboxService.GetToolboxItems(m_Name);
			foreach (ToolboxItem item in builtInItems)
			{
				toolboxService.RemoveToolboxItem(item);
			}

			toolbox.RemoveTab(m_Name);

			foreach (ToolboxItem item in m_ToolboxItems)
			{
				// sometimes duplicate toolbox items get created and will cause
				// a crash if we don't get rid of them
				ToolboxItemCollection removeItems = toolboxService.GetToolboxItems(m_Name);
				foreach (ToolboxItem removeItem in removeItems)
				{
					if (removeItem.Equals(item))
					{
						toolboxService.RemoveToolboxItem(removeItem);
					}
				}

				// Add it to this Tab Customizations
				toolboxService.AddToolboxItem(item, m_Name);
				Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Adding item {0} using control {1} to tab {2} on the Toolbox", item.ToString(), item.TypeName, m_Name));

				//set the category.
				toolboxService.SelectedCategory = m_Name;
			}
			toolboxService.Refresh();
		}

		public void UnRegister(IToolboxService toolboxService)
		{
			ToolboxItemCollection builtInItems = toolboxService.GetToolboxItems(m_Name);
			foreach (ToolboxItem item in builtInItems)
			{
				toolboxService.RemoveToolboxItem(item);
			}
			foreach (ToolboxItem item in m_ToolboxItems)
			{
				// Unlike Register, items are added here without a category name.
				toolboxService.AddToolboxItem(item);
			}
		}
	}
}
