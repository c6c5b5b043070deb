/*
 * Holds the package and command-set GUIDs both as strings, for attribute use, and as parsed Guid
 * values.
 */
using System;

namespace Pridabex.AceoffixPkg
{
	static class GuidList
	{
		public const string guidAceoffixPkgPkgString = "58865497-f14c-433f-9a05-f39bda6291e1";
		public const string guidAceoffixPkgCmdSetString = "7c28056b-1480-4a95-9d5f-6d7b9f731d3e";

		public static readonly Guid guidAceoffixPkgPkg = new Guid(guidAceoffixPkgPkgString);
		public static readonly Guid guidAceoffixPkgCmdSet = new Guid(guidAceoffixPkgCmdSetString);
	};
}
