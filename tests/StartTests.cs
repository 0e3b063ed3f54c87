/*
 * Drives the host's text commands through a full session, from the main menu to moving in
 * gameplay, and checks the show output at each step. It then plays level 1 to completion and
 * quits. Next it starts the host again as a separate process on the same persistent data folder,
 * to check that coins, level and the bought skin carry over.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// The start path: the README's session and progress across a restart of the host.
public class StartTests : GameTest
{
	static float WolfZ(string show)
	{
		// Takes the third number of the "wolf (x, y, z)" entry in show output, parsed with the
		// invariant culture so the decimal point reads the same on any machine.
		return float.Parse(Regex.Match(show, @"wolf \([^,]+, [^,]+, ([^)]+)\)").Groups[1].Value, CultureInfo.InvariantCulture);
	}

	[Fact]
	public void TheReadmeSessionPlaysAsWritten()
	{
		string menu = Run("show");
		Assert.StartsWith("scene MenuScene | state MAINMENU", menu);
		Assert.Contains("btn_Start", menu);
		string sel = Run("click btn_Start", "show");
		Assert.StartsWith("scene MenuScene | state VEHICLESELECTIONMENU", sel);
		Assert.Contains("coins 0 |", sel);
		foreach (string b in new[] { "Wolf1", "Wolf2", "Wolf3", "btn_Play", "btn_Back", "btn_FreeCoin", "btn_Restore", "btn_Skin0", "btn_Skin1", "btn_Skin2" })
			Assert.Contains(b, sel);
		string intro = Run("click btn_Play", "wait 2", "show");
		Assert.StartsWith("scene WolfGame_Play | state INTRO", intro);
		Assert.Contains("lbl_Objective:  Hunt an ANIMAL to satisfy your hunger !\n", intro);
		Assert.Contains("prey left 1\n", intro);
		string play = Run("click btn_Next", "show");
		Assert.StartsWith("scene WolfGame_Play | state GAMEPLAY", play);
		Assert.Contains("btn_pause", play);
		Assert.Matches(@"Enemy \w+ .* health 4/4", play);
		string moved = Run("stick 0 1", "wait 1", "show");
		// One second of full forward stick moves the wolf 8 to 10 units along z.
		Assert.InRange(WolfZ(moved) - WolfZ(play), 8f, 10f);
	}

	// The host started again as its own process on the same save folder.
	static string Restart(params string[] lines)
	{
		// DOTNET_HOST_PATH is used when set, otherwise dotnet from the path; UseShellExecute must
		// be false for the streams to be redirected.
		var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
			{ RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Host.dll"));
		// Pointing the child at this run's persistent data path lets it read the progress just
		// saved.
		start.Environment["UNITY_PERSISTENT_DATA_PATH"] = Application.persistentDataPath;
		using (Process host = Process.Start(start))
		{
			host.StandardInput.Write(string.Join("\n", lines) + "\n");
			// Closing input ends the command list; reading all output before WaitForExit keeps the
			// child from blocking on a full pipe.
			host.StandardInput.Close();
			string said = host.StandardOutput.ReadToEnd();
			host.WaitForExit();
			return said;
		}
	}

	[Fact]
	public void ProgressSurvivesQuittingAndStartingAgain()
	{
		// 400 coins from two videos buy skin 1; level 1 won adds 50, unlocks level 2, and Next goes there.
		Run("click btn_Start", "click btn_FreeCoin", "click btn_FreeCoin", "click btn_Skin1", "click btn_Buy", "click btn_Yes",
			"click btn_Play", "wait 2", "click btn_Next", "stick 0 1", "wait 1.5", "stick 0 0", "hold Space", "wait 4", "release Space", "wait 5");
		Assert.Equal(GameManager.GameState.LEVELCOMPLETE, State);
		Run("click btnNext", "wait 2");
		// 400 coins from the videos, all spent on the skin, plus 50 for the win leave 50.
		Assert.Contains("coins 50 | gems 0 | score 0 | level 2 |", Run("show"));
		Run("quit");

		string again = Restart("show", "click btn_Start", "show", "click btn_Play", "wait 2", "show");
		Assert.Contains("scene MenuScene | state MAINMENU\ncoins 50 | gems 0 | score 0 | level 2 | episode 1", again);
		Assert.Matches(@"Player Wolf_1 .* skin Fur1/Body1", again);
		Assert.DoesNotContain("Skin1Lock", again);
		Assert.Contains("Skin2Lock: locked", again);
		Assert.Contains("scene WolfGame_Play | state INTRO\ncoins 50 | gems 0 | score 0 | level 2 |", again);
	}
}
