using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared PlayerPrefs and the scene that the start builds, with its log
/// captured.
/// </summary>
public abstract class SceneTest : IDisposable
{
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected SceneTest()
	{
		Console.SetOut(log);
		PlayerPrefs.DeleteAll();
		Program.BuildScene();
	}

	protected string Log
	{
		get { return log.ToString(); }
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}
}
