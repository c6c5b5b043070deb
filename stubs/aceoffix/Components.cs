// Stand-in for the component library aceoffix.dll, outside code that can't be had: a few plain
// components for the package to put on its toolbox tab.
using System.ComponentModel;

namespace Stand.In.Components
{
	public class DocumentFrame : Component
	{
	}

	[DisplayName("Page Viewer")]
	public class PageViewer : Component
	{
	}

	public class FormFiller : Component
	{
	}
}
