using System;
using System.Reflection;

namespace Pridabex.AceoffixPkg
{
	class AceAssemblyInfo
	{
		private string m_FileName;
		private string m_FilePath;
		private string m_FullFileName;
		private string m_Name;
		private string m_Version;

		public static AceAssemblyInfo FromPath(string assemblyFileName)
		{
			Assembly assembly = Assembly.LoadFrom(assemblyFileName);
			if (assembly == null) return null;
			AssemblyName assemblyName = assembly.GetName();
			AceAssemblyInfo assemblyInfo = new AceAssemblyInfo();
			assemblyInfo.m_Name = assemblyName.Name;
			assemblyInfo.m_Version = assemblyName.Version.ToString();
			assemblyInfo.m_FileName = assemblyFileName;
			assemblyInfo.m_FilePath = System.IO.Path.GetDirectoryName(assemblyFileName);
			assemblyInfo.m_FullFileName = assemblyFileName;
			return assemblyInfo;
		}

		public Assembly GetAssembly()
		{
			return Assembly.LoadFrom(m_FullFileName);
		}

		public string FileName
		{
			get { return m_FileName; }
		}

		public string FilePath
		{
			get { return m_FilePath; }
		}

		public string FullFileName
		{
			get { return m_FullFileName; }
		}

		public string Name
		{
			get { return m_Name; }
		}

		public string Version
		{
			get { return m_Version; }
		}
	}
}
