// Stand-in for the shell's toolbox, which Visual Studio serves to a package as IToolboxService and
// IVsToolbox. It keeps tabs by name, each with its items in order, and the items added without a
// category apart. What the package calls works; every other member throws NotImplementedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Shell
{
	public class Toolbox : IToolboxService, IVsToolbox
	{
		private Dictionary<string, List<ToolboxItem>> m_Tabs = new Dictionary<string, List<ToolboxItem>>();
		private List<ToolboxItem> m_Uncategorized = new List<ToolboxItem>();
		private string m_SelectedCategory;

		/// <summary>
		/// The tabs by name, for reading what the toolbox holds.
		/// </summary>
		public Dictionary<string, List<ToolboxItem>> Tabs
		{
			get { return m_Tabs; }
		}

		/// <summary>
		/// The items added without a category.
		/// </summary>
		public List<ToolboxItem> Uncategorized
		{
			get { return m_Uncategorized; }
		}

		public string SelectedCategory
		{
			get { return m_SelectedCategory; }
			// Setting only stores the name. No tab is checked for or brought forward, unlike the
			// shell's toolbox, which switches to the named tab.
			set { m_SelectedCategory = value; }
		}

		/// <summary>
		/// The shell redraws its window here; this toolbox has none.
		/// </summary>
		public void Refresh()
		{
		}

		public ToolboxItemCollection GetToolboxItems(string category)
		{
			List<ToolboxItem> items;
			if (m_Tabs.TryGetValue(category, out items))
				return new ToolboxItemCollection(items.ToArray());
			return new ToolboxItemCollection(new ToolboxItem[] { });
		}

		/// <summary>
		/// Takes the item off every tab and off the items without a category.
		/// </summary>
		public void RemoveToolboxItem(ToolboxItem toolboxItem)
		{
			foreach (List<ToolboxItem> items in m_Tabs.Values)
			{
				items.Remove(toolboxItem);
			}
			m_Uncategorized.Remove(toolboxItem);
		}

		public void AddToolboxItem(ToolboxItem toolboxItem)
		{
			m_Uncategorized.Add(toolboxItem);
		}

		/// <summary>
		/// Adds the item at the end of the named tab, which is created when missing.
		/// </summary>
		public void AddToolboxItem(ToolboxItem toolboxItem, string category)
		{
			if (!m_Tabs.ContainsKey(category))
				m_Tabs.Add(category, new List<ToolboxItem>());
			m_Tabs[category].Add(toolboxItem);
		}

		public int RemoveTab(string lpszTab)
		{
			m_Tabs.Remove(lpszTab);
			return 0;
		}

		CategoryNameCollection IToolboxService.CategoryNames { get { throw new NotImplementedException(); } }
		void IToolboxService.AddCreator(ToolboxItemCreatorCallback creator, string format) { throw new NotImplementedException(); }
		void IToolboxService.AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host) { throw new NotImplementedException(); }
		void IToolboxService.AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host) { throw new NotImplementedException(); }
		void IToolboxService.AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host) { throw new NotImplementedException(); }
		ToolboxItem IToolboxService.DeserializeToolboxItem(object serializedObject) { throw new NotImplementedException(); }
		ToolboxItem IToolboxService.DeserializeToolboxItem(object serializedObject, IDesignerHost host) { throw new NotImplementedException(); }
		ToolboxItem IToolboxService.GetSelectedToolboxItem() { throw new NotImplementedException(); }
		ToolboxItem IToolboxService.GetSelectedToolboxItem(IDesignerHost host) { throw new NotImplementedException(); }
		ToolboxItemCollection IToolboxService.GetToolboxItems() { throw new NotImplementedException(); }
		ToolboxItemCollection IToolboxService.GetToolboxItems(IDesignerHost host) { throw new NotImplementedException(); }
		ToolboxItemCollection IToolboxService.GetToolboxItems(string category, IDesignerHost host) { throw new NotImplementedException(); }
		bool IToolboxService.IsSupported(object serializedObject, ICollection filterAttributes) { throw new NotImplementedException(); }
		bool IToolboxService.IsSupported(object serializedObject, IDesignerHost host) { throw new NotImplementedException(); }
		bool IToolboxService.IsToolboxItem(object serializedObject) { throw new NotImplementedException(); }
		bool IToolboxService.IsToolboxItem(object serializedObject, IDesignerHost host) { throw new NotImplementedException(); }
		void IToolboxService.RemoveCreator(string format) { throw new NotImplementedException(); }
		void IToolboxService.RemoveCreator(string format, IDesignerHost host) { throw new NotImplementedException(); }
		void IToolboxService.RemoveToolboxItem(ToolboxItem toolboxItem, string category) { throw new NotImplementedException(); }
		void IToolboxService.SelectedToolboxItemUsed() { throw new NotImplementedException(); }
		object IToolboxService.SerializeToolboxItem(ToolboxItem toolboxItem) { throw new NotImplementedException(); }
		bool IToolboxService.SetCursor() { throw new NotImplementedException(); }
		void IToolboxService.SetSelectedToolboxItem(ToolboxItem toolboxItem) { throw new NotImplementedException(); }

		int IVsToolbox.AddActiveXItem(ref Guid clsid, string lpszTab, IVsHierarchy pHierarchy) { throw new NotImplementedException(); }
		int IVsToolbox.AddItem(IDataObject pDO, TBXITEMINFO[] ptif, string lpszTab) { throw new NotImplementedException(); }
		int IVsToolbox.AddItemFromFile(string pszFilename, IVsHierarchy pHierSource, out int pfItemAdded) { throw new NotImplementedException(); }
		int IVsToolbox.AddTab(string lpszTab) { throw new NotImplementedException(); }
		int IVsToolbox.AddTabEx(string lpszTab, VSTBXTABVIEW tv) { throw new NotImplementedException(); }
		int IVsToolbox.DataUsed() { throw new NotImplementedException(); }
		int IVsToolbox.EnumItems(string lpszTab, out IEnumToolboxItems pEnum) { throw new NotImplementedException(); }
		int IVsToolbox.EnumTabs(out IEnumToolboxTabs pEnum) { throw new NotImplementedException(); }
		int IVsToolbox.GetData(out IDataObject ppDO) { throw new NotImplementedException(); }
		int IVsToolbox.GetFrame(out IVsWindowFrame ppWindowFrame) { throw new NotImplementedException(); }
		int IVsToolbox.GetTab(out string pbstrTab) { throw new NotImplementedException(); }
		int IVsToolbox.GetTabView(string lpszTab, VSTBXTABVIEW[] ptv) { throw new NotImplementedException(); }
		int IVsToolbox.IsCurrentUser(IVsToolboxUser pUser, out int pfCurrent) { throw new NotImplementedException(); }
		int IVsToolbox.RegisterDataProvider(IVsToolboxDataProvider pDP, out uint pdwProvider) { throw new NotImplementedException(); }
		int IVsToolbox.RemoveItem(IDataObject pDO) { throw new NotImplementedException(); }
		int IVsToolbox.SelectItem(IDataObject pDO) { throw new NotImplementedException(); }
		int IVsToolbox.SelectTab(string lpszTab) { throw new NotImplementedException(); }
		int IVsToolbox.SetCursor() { throw new NotImplementedException(); }
		int IVsToolbox.SetItemInfo(IDataObject pDO, TBXITEMINFO[] ptif) { throw new NotImplementedException(); }
		int IVsToolbox.SetTabView(string lpszTab, VSTBXTABVIEW tv) { throw new NotImplementedException(); }
		int IVsToolbox.UnregisterDataProvider(uint dwProvider) { throw new NotImplementedException(); }
		int IVsToolbox.UpdateToolboxUI() { throw new NotImplementedException(); }
	}
}
