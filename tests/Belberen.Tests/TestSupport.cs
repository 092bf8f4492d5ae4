using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

/// <summary>
/// The engine stand-in and GameData are one per process, and GameData fixes its save folder on
/// first use: the data folder is named before anything touches the engine, and the tests run one
/// at a time.
/// </summary>
static class TestData
{
	public static readonly string Folder = Path.Combine (Path.GetTempPath (), "belberen-tests-" + Environment.ProcessId);

	[ModuleInitializer]
	internal static void NameDataFolder ()
	{
		Environment.SetEnvironmentVariable ("BELBEREN_DATA", Folder);
	}
}

[CollectionDefinition ("game", DisableParallelization = true)]
public class GameCollection
{
}
