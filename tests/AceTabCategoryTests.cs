/*
 * Tests AceTabCategory in two ways. The first builds a temporary folder holding one real assembly,
 * one name with no file and one text file posing as a DLL, and expects only the real assembly to
 * be listed. The second scans this test assembly's nested types and checks which become toolbox
 * items, and of which ToolboxItem class.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using Xunit;

namespace Pridabex.AceoffixPkg.Tests
{
	public class AceTabCategoryTests
	{
		[Fact]
		public void BuildAssemblyListKeepsOnlyTheFilesThatLoad()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			try
			{
				File.Copy(typeof(Stand.In.Components.PageViewer).Assembly.Location, Path.Combine(folder, "aceoffix.dll"));
				File.WriteAllText(Path.Combine(folder, "notes.dll"), "not an assembly");
				// missing.dll is never created and notes.dll holds plain text, so aceoffix.dll is
				// the only entry that can load.
				AceTabCategory category = new AceTabCategory("Tab", new string[] { "aceoffix.dll", "missing.dll", "notes.dll" }, folder);

				AceAssemblyInfo assemblyInfo = (AceAssemblyInfo)Assert.Single(category.BuildAssemblyList());
				Assert.Equal("aceoffix", assemblyInfo.Name);
				// FilePath is expected to be the folder the file sits in, not the full path of the
				// file.
				Assert.Equal(folder, assemblyInfo.FilePath);
			}
			finally
			{
				// The recursive delete sits in finally, so the temporary folder is removed even
				// when an assertion fails.
				Directory.Delete(folder, true);
			}
		}

		/// <summary>
		/// Runs over this test assembly, whose only components are the small types below.
		/// </summary>
		[Fact]
		public void AppendAssemblyToolboxItemsFollowsTheToolboxRules()
		{
			ArrayList items = new ArrayList();
			new AceTabCategory("Tab", new string[] { }, ".").AppendAssemblyToolboxItems(typeof(AceTabCategoryTests).Assembly, items);
			// Sorting by TypeName gives a fixed order for the index checks below:
			// BlankItemComponent, NamedComponent, PlainComponent, TypeItemComponent.
			ToolboxItem[] built = items.Cast<ToolboxItem>().OrderBy(item => item.TypeName).ToArray();

			// The five other nested candidates are expected to be left out: NotComponent,
			// AbstractComponent, IntComponent, HiddenComponent and NameItemComponent.
			Assert.Equal(new string[] { typeof(BlankItemComponent).FullName, typeof(NamedComponent).FullName, typeof(PlainComponent).FullName, typeof(TypeItemComponent).FullName }, built.Select(item => item.TypeName));
			Assert.IsType<BlankItem>(built[0]);
			Assert.Equal("Shown Name", built[1].DisplayName);
			// With no DisplayName attribute, the display name is expected to be the short type
			// name, without the namespace or the enclosing class.
			Assert.Equal("PlainComponent", built[2].DisplayName);
			Assert.IsType<TypeItem>(built[3]);
		}

		class NotComponent
		{
		}

		abstract class AbstractComponent : Component
		{
			public AbstractComponent()
			{
			}
		}

		class IntComponent : Component
		{
			/// <summary>
			/// Only a constructor with an argument is declared, so this type has no parameterless
			/// constructor.
			/// </summary>
			public IntComponent(int value)
			{
			}
		}

		[ToolboxItem(false)]
		class HiddenComponent : Component
		{
		}

		class PlainComponent : Component
		{
		}

		[DisplayName("Shown Name")]
		class NamedComponent : Component
		{
		}

		class TypeItem : ToolboxItem
		{
			public TypeItem(Type type) : base(type)
			{
			}
		}

		[ToolboxItem(typeof(TypeItem))]
		class TypeItemComponent : Component
		{
		}

		class BlankItem : ToolboxItem
		{
		}

		[ToolboxItem(typeof(BlankItem))]
		class BlankItemComponent : Component
		{
		}

		class NameItem : ToolboxItem
		{
			/// <summary>
			/// The item class named by NameItemComponent's attribute has only a string constructor,
			/// neither a parameterless one nor one taking a Type.
			/// </summary>
			public NameItem(string name)
			{
			}
		}

		[ToolboxItem(typeof(NameItem))]
		class NameItemComponent : Component
		{
		}
	}
}
