// Stand-in for the registration attributes of Visual Studio's Managed Package Framework
// (Microsoft.VisualStudio.Shell.15.0), whose real assembly can't be loaded under Mono. The shell's
// registration reads them; here they only keep the values that the package classes give them.
using System;

namespace Microsoft.VisualStudio.Shell
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class PackageRegistrationAttribute : Attribute
	{
		private bool m_UseManagedResourcesOnly;

		public bool UseManagedResourcesOnly
		{
			get { return m_UseManagedResourcesOnly; }
			set { m_UseManagedResourcesOnly = value; }
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class InstalledProductRegistrationAttribute : Attribute
	{
		private bool m_UseInterface;
		private string m_ProductName;
		private string m_ProductDetails;
		private string m_ProductId;
		private int m_IconResourceID;

		public InstalledProductRegistrationAttribute(string productName, string productDetails, string productId)
		{
			m_ProductName = productName;
			m_ProductDetails = productDetails;
			m_ProductId = productId;
		}

		public InstalledProductRegistrationAttribute(bool useInterface, string productName, string productDetails, string productId)
			: this(productName, productDetails, productId)
		{
			m_UseInterface = useInterface;
		}

		public bool UseInterface
		{
			get { return m_UseInterface; }
		}

		public string ProductName
		{
			get { return m_ProductName; }
		}

		public string ProductDetails
		{
			get { return m_ProductDetails; }
		}

		public string ProductId
		{
			get { return m_ProductId; }
		}

		public int IconResourceID
		{
			get { return m_IconResourceID; }
			set { m_IconResourceID = value; }
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ProvideToolboxItemsAttribute : Attribute
	{
		private int m_Version;

		public ProvideToolboxItemsAttribute(int version)
		{
			m_Version = version;
		}

		public int Version
		{
			get { return m_Version; }
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DefaultRegistryRootAttribute : Attribute
	{
		private string m_Root;

		public DefaultRegistryRootAttribute(string root)
		{
			m_Root = root;
		}

		public string Root
		{
			get { return m_Root; }
		}
	}

	/// <summary>
	/// Names the shell's load key for the package. The key is the shell's licence check: this
	/// stand-in keeps the values and neither makes nor checks a key.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ProvideLoadKeyAttribute : Attribute
	{
		private string m_MinimumEdition;
		private string m_ProductVersion;
		private string m_ProductName;
		private string m_CompanyName;
		private int m_ResourceId;

		public ProvideLoadKeyAttribute(string minimumEdition, string productVersion, string productName, string companyName, int resourceId)
		{
			m_MinimumEdition = minimumEdition;
			m_ProductVersion = productVersion;
			m_ProductName = productName;
			m_CompanyName = companyName;
			m_ResourceId = resourceId;
		}

		public string MinimumEdition
		{
			get { return m_MinimumEdition; }
		}

		public string ProductVersion
		{
			get { return m_ProductVersion; }
		}

		public string ProductName
		{
			get { return m_ProductName; }
		}

		public string CompanyName
		{
			get { return m_CompanyName; }
		}

		public int ResourceId
		{
			get { return m_ResourceId; }
		}
	}
}
