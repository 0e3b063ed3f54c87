using System;
using System.IO;
using UnityEngine;
using Xunit;

[CollectionDefinition("Game", DisableParallelization = true)]
public class GameCollection { }

/// Every test starts from a new player in a fresh engine, with the host's start already run.
[Collection("Game")]
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;
	readonly string saveFolder = Path.Combine(Path.GetTempPath(), "wolf-tests-" + Guid.NewGuid().ToString("N"));

	protected GameTest(bool start = true)
	{
		Directory.CreateDirectory(saveFolder);
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", saveFolder);
		Console.SetOut(output);
		Engine.Reset();
		Prime31.IAB.ClearOwned();
		PlayerPrefs.DeleteAll();
		UserPrefs.Load();
		Variables.Reset();
		if (start)
			GameHost.Start();
	}

	/// Runs host command lines and returns what they printed.
	protected string Run(params string[] lines)
	{
		StringWriter said = new StringWriter();
		foreach (string line in lines)
			Commands.Execute(line, said);
		return said.ToString();
	}

	protected static GameManager.GameState State
	{
		get { return SingeltonBase<GameManager>.Instance.GetCurrentGameState(); }
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Engine.Reset();
		try { Directory.Delete(saveFolder, true); } catch (IOException) { }
	}
}
