/*
 * Tests that run Piano through PianoScene's commands, each test starting a fresh scene in a
 * temporary data folder of its own. Console output goes into a StringWriter, so printed notes, ad
 * calls and "scene reloaded" lines can be searched along with the Status line that each command
 * returns. Saved takes are read back with BinaryFormatter. Engine, PianoScene, PlayerPrefs and
 * Console.Out are static and shared, so parallel test runs are turned off and Dispose restores the
 * console and deletes the folder.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives Piano through the example's scene and commands, each test in a data folder of its own.</summary>
public class PianoTests : IDisposable
{
	/// <summary>
	/// Appends each number 1 to 7 to each of the twelve names, giving 84 names from "C1" to "B7";
	/// the test at 636 reads each one as a public AudioSource field of Piano.
	/// </summary>
	static readonly string[] Keys = Enumerable.Range(1, 7)
		.SelectMany(o => new[] { "C", "C_", "D", "D_", "E", "F", "F_", "G", "G_", "A", "A_", "B" }.Select(n => n + o)).ToArray();

	/// <summary>
	/// The Guid gives each test its own folder, so takes and PlayerPrefs.txt saved by one test are
	/// never read by another.
	/// </summary>
	readonly string data = Path.Combine(Path.GetTempPath(), "piano-test-" + Guid.NewGuid());
	readonly StringWriter console = new StringWriter();
	readonly TextWriter stdout = Console.Out;

	public PianoTests()
	{
		// This must happen before Start, so that the banner, init and cache lines printed at start
		// land in the captured output that the first test matches.
		Console.SetOut(console);
		PianoScene.Start(data);
	}

	public void Dispose()
	{
		Console.SetOut(stdout);
		// The recursive delete also removes the Drag subfolder and PlayerPrefs.txt.
		Directory.Delete(data, true);
	}

	string Printed { get { return console.ToString(); } }

	/// <summary>
	/// Shows from both ad services are counted over everything printed since the constructor, so
	/// the count is a running total for the whole test.
	/// </summary>
	int Ads { get { return Regex.Matches(Printed, "Chartboost show interstitial|StartApp show ad").Count; } }

	/// <summary>
	/// Returns the Status after the last command, or null when no command is given.
	/// </summary>
	string Do(params string[] commands)
	{
		string shown = null;
		foreach (string command in commands)
		{
			shown = PianoScene.Execute(command);
			// A tap on a control that was not drawn fails the test here rather than passing
			// silently.
			Assert.DoesNotContain("not on screen", shown);
		}
		return shown;
	}

	string Record(params string[] commands)
	{
		// recOffStyle starts recording and recOnStyle stops it; stopping opens the name keyboard.
		Do("tap recOffStyle");
		Do(commands);
		return Do("tap recOnStyle");
	}

	void Save(string name, params string[] commands)
	{
		Record(commands);
		// Execute's "type" both sets the text and marks the keyboard done, so this names the take
		// and confirms it in one command.
		Do("type " + name);
	}

	string Take(string name) { return Path.Combine(data, name + ".dat"); }

	string DragTake(string name) { return Path.Combine(data, "Drag", name + "Drag.dat"); }

	static T Read<T>(string path)
	{
		using (FileStream file = File.OpenRead(path))
			return (T)new BinaryFormatter().Deserialize(file);
	}

	/// <summary>The notes printed from position from on, with their clock times.</summary>
	(float time, string key)[] Notes(int from)
	{
		// from is a character offset taken earlier from Printed.Length, so only notes printed
		// after it count; "[1.234 s] note C4" gives (1.234, "C4").
		return Regex.Matches(Printed.Substring(from), @"\[([\d.]+) s\] note (\w+)")
			.Select(m => (float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), m.Groups[2].Value)).ToArray();
	}

	[Fact]
	public void StartAddsTheBannerInitsTheAdsAndShowsTheControlBar()
	{
		Assert.Matches(@"StartApp banner AUTOMATIC TOP\s+StartApp init\s+StartApp load ad\s+Chartboost cache interstitial Default", Printed);
		Assert.StartsWith("screen: keyboardUnlockedStyle, recOffStyle, playOffStyle, deleteStyle, moreGamesStyle |", PianoScene.Status());
	}

	[Fact]
	public void EveryKeySoundsItsNoteAtFullVolumeAndFallsSilentTheFrameAfterItsRelease()
	{
		Piano piano = PianoScene.piano.GetComponent<Piano>();
		foreach (string key in Keys)
		{
			AudioSource note = (AudioSource)typeof(Piano).GetField(key).GetValue(piano);
			note.volume = 0.5f;
			// The volume is lowered first so that the assertion below shows a press sets it back
			// to 1.
			Assert.EndsWith("pressed: " + key + " | sounding: " + key + " | panel x: 0", Do("down " + key));
			Assert.Equal(1, note.volume);
			Assert.EndsWith("note " + key, Printed.TrimEnd());
			// Released without a frame, the key already shows as unpressed while its note still
			// counts as sounding until the next Frame.
			PianoScene.piano.SendMessage(key + "OnBtnUp");
			Assert.EndsWith("pressed:  | sounding: " + key + " | panel x: 0", PianoScene.Status());
			Engine.Frame();
			Assert.EndsWith("pressed:  | sounding:  | panel x: 0", PianoScene.Status());
		}
	}

	[Fact]
	public void KeysAreIgnoredWhileAListOrADialogIsOpen()
	{
		Save("Song", "down C4", "up C4");
		int from = Printed.Length;
		Do("tap playOffStyle");
		Assert.Contains("pressed:  |", Do("down D4"));
		Do("up D4", "tap playOnStyle");
		Record("down E4", "up E4");
		Assert.Contains("sameNameStyle", Do("type Song"));
		Do("down F4");
		// D4 fell while the play list was open and F4 while the same-name dialog was open; C4 was
		// printed before from, so only E4 is left.
		Assert.Equal(new[] { "E4" }, Notes(from).Select(n => n.key));
	}

	[Fact]
	public void TheLockStopsDraggingAndPressingItAgainAllowsIt()
	{
		Assert.EndsWith("panel x: -40", Do("drag -40"));
		Do("tap keyboardUnlockedStyle");
		Assert.EndsWith("panel x: -40", Do("drag -40"));
		Do("tap keyboardLockedStyle");
		Assert.EndsWith("panel x: -80", Do("drag -40"));
	}

	[Fact]
	public void TheLockDoesNothingWhileAListIsOpen()
	{
		Save("Song", "down C4", "up C4");
		Do("tap deleteStyle");
		// The Status still starts with the unlocked style, so the tap did not lock anything, and
		// the drag below still moves the panel.
		Assert.StartsWith("screen: keyboardUnlockedStyle,", Do("tap keyboardUnlockedStyle"));
		Assert.EndsWith("panel x: -40", Do("drag -40"));
	}

	[Fact]
	public void RecordingLogsEachKeyWithItsTimeAndThePanelEachFrameThenStopsIntoTheNameKeyboard()
	{
		Assert.Contains("recOnStyle, playOffStyle, 00:00 |", Do("tap recOffStyle"));
		float start = Time.realtimeSinceStartup;
		Do("drag -30");
		float down = Time.realtimeSinceStartup;
		Do("down C4");
		Assert.Contains("00:01", Do("wait 1"));
		foreach (string key in Keys)
			Do("down " + key, "up " + key);
		string stopped = Do("tap recOnStyle");
		Assert.Contains("keyboard: Recording 1 |", stopped);
		Assert.EndsWith("panel x: 0", stopped);
		Do("done");

		PlayerData take = Read<PlayerData>(Take("Recording 1"));
		Assert.Equal(new[] { "C4OnBtnDown" }.Concat(Keys.SelectMany(k => new[] { k + "OnBtnDown", k + "OnBtnUp" })).Concat(new[] { "File Closed" }), take.lkey.Cast<string>());
		Assert.Equal(down - start, (float)take.ltime[0], 3);
		// C4 went down at clock "down"; its command's frame adds 1/60 and "wait 1" adds 1 s, so
		// the first key of the loop is logged at down - start + 1 + 1/60.
		Assert.Equal(down - start + 1 + 1 / 60f, (float)take.ltime[1], 3);
		ArrayList x = Read<PlayerDataDrag>(DragTake("Recording 1")).lposx;
		Assert.Equal(new float[] { -30, -30 }, new[] { (float)x[0], (float)x[x.Count - 2] });
		// One entry per frame: 1 for the drag, 1 for "down C4", 60 for "wait 1", 2 × 84 = 168 for
		// the keys and 1 for the stop tap, plus the closing entry: 232 in all.
		Assert.Equal(1 + 1 + 60 + 2 * Keys.Length + 1 + 1, x.Count);
		Assert.Equal(-9999f, (float)x[x.Count - 1]);
	}

	[Fact]
	public void TheClockKeepsRealTimeWhileRecordingAndWhileReplaying()
	{
		Do("tap recOffStyle", "down C4", "up C4");
		// Waiting 10.05 s rather than 10 keeps the clock past the ten-second mark despite rounding
		// the frame count.
		Assert.Contains("00:10 |", Do("wait 10.05"));
		Do("tap recOnStyle", "done", "tap playOffStyle", "tap Recording 1");
		Assert.Contains("00:10 |", Do("wait 10.05"));
	}

	[Fact]
	public void AnEmptyTakeShowsTheNoticeAndTheSceneRestartsOneAndAHalfSecondsLater()
	{
		Do("tap recOffStyle");
		Assert.Contains("emptyRecStyle", Do("tap recOnStyle"));
		Do("wait 1.4");
		Assert.DoesNotContain("scene reloaded", Printed);
		// Waits of 1.4 s and then 0.2 s fall on either side of the 1.5 s restart.
		Assert.StartsWith("screen: keyboardUnlockedStyle, recOffStyle, playOffStyle, deleteStyle, moreGamesStyle |", Do("wait 0.2"));
		Assert.Contains("scene reloaded", Printed);
		Assert.Empty(Directory.GetFiles(data, "*.dat"));
	}

	[Fact]
	public void DoneSavesBothFilesUnderTheSuggestedNameWhoseNumberCountsOnAcrossRuns()
	{
		Assert.Contains("keyboard: Recording 1 |", Record("down C4", "up C4"));
		Do("done");
		Assert.True(File.Exists(Take("Recording 1")));
		Assert.True(File.Exists(DragTake("Recording 1")));
		Assert.Equal(1, Ads);
		// The second Start reads PlayerPrefs.txt from the same folder, so the suggested number
		// carries on to 2.
		PianoScene.Start(data);
		Assert.Contains("keyboard: Recording 2 |", Record("down C4", "up C4"));
	}

	[Fact]
	public void ANameWithASlashReopensTheKeyboardWithTheNextNumber()
	{
		Record("down C4", "up C4");
		Assert.Contains("keyboard: Recording 2 |", Do("type a/b"));
		Assert.Empty(Directory.GetFiles(data, "*.dat", SearchOption.AllDirectories));
	}

	[Fact]
	public void AnExistingNameAsksRenameWhichReopensTheKeyboardOrReplaceWhichOverwrites()
	{
		Save("Song", "down C4", "up C4");
		Record("down D4", "up D4");
		Assert.Contains("sameNameStyle, replaceStyle, renameStyle", Do("type Song"));
		Assert.Contains("keyboard: Recording 3 |", Do("tap renameStyle"));
		Do("type Song", "tap replaceStyle");
		Assert.Equal(new[] { "D4OnBtnDown", "D4OnBtnUp", "File Closed" }, Read<PlayerData>(Take("Song")).lkey.Cast<string>());
		Assert.Equal(2, Ads);
	}

	[Fact]
	public void CancelSavesNothingAndShowsAnAd()
	{
		Record("down C4", "up C4");
		Do("cancel");
		Assert.Empty(Directory.GetFiles(data, "*.dat", SearchOption.AllDirectories));
		Assert.Equal(1, Ads);
	}

	[Fact]
	public void PlayListsTheTakesNewestFirstAndReplaysThePickedOneAtItsRecordedTimes()
	{
		Save("Old", "down C4", "up C4");
		// The pause gives the two takes different file times, so the list's newest-first order is
		// decided.
		Thread.Sleep(20);
		int recorded = Printed.Length;
		Save("New", "down C4", "drag -50", "wait 1", "up C4", "down E4", "up E4");
		(float time, string key)[] notes = Notes(recorded);
		Assert.Contains("playOnStyle, New, Old,", Do("tap playOffStyle"));
		int replayed = Printed.Length;
		Do("tap New");
		Assert.Contains("stopStyle, 00:00", Do("wait 0.5"));
		Assert.EndsWith("panel x: -50", PianoScene.Status());
		string ended = Do("wait 1");
		Assert.EndsWith("panel x: 0", ended);
		Assert.DoesNotContain("stopStyle", ended);
		Assert.Equal(3, Ads);
		(float time, string key)[] again = Notes(replayed);
		Assert.Equal(notes.Select(n => n.key), again.Select(n => n.key));
		// The gap between the first two replayed notes must be within 0.02 s of the gap when they
		// were recorded.
		Assert.InRange(again[1].time - again[0].time - (notes[1].time - notes[0].time), -0.02f, 0.02f);
	}

	[Fact]
	public void StopDuringAReplayReloadsTheSceneAndDropsTheQueuedNotes()
	{
		Save("Song", "down C4", "up C4", "wait 1", "down E4", "up E4");
		Do("tap playOffStyle", "tap Song", "wait 0.3");
		int from = Printed.Length;
		// The 2 s wait passes the time at which E4 was recorded, so any note still queued after
		// the stop would be printed.
		Do("tap stopStyle", "wait 2");
		Assert.Contains("scene reloaded", Printed.Substring(from));
		Assert.Empty(Notes(from));
	}

	[Fact]
	public void PlayAndDeleteWithNoTakesShowTheirNoticeAndRestart()
	{
		Assert.Contains("emptyPlayStyle", Do("tap playOffStyle"));
		Do("wait 1.6");
		Assert.Contains("emptyDeleteStyle", Do("tap deleteStyle"));
		Do("wait 1.6");
		Assert.Equal(2, Regex.Matches(Printed, "scene reloaded").Count);
	}

	[Fact]
	public void PressingPlayOrDeleteAgainClosesItsList()
	{
		Save("Song", "down C4", "up C4");
		Assert.Contains("Song", Do("tap playOffStyle"));
		Assert.DoesNotContain("Song", Do("tap playOnStyle"));
		Assert.Contains("Song", Do("tap deleteStyle"));
		Assert.DoesNotContain("Song", Do("tap deleteStyle"));
	}

	[Fact]
	public void DeleteAsksFirstThenNoKeepsAndYesDeletesBothFilesOfThePickedTakeAlone()
	{
		Save("Old", "down C4", "up C4");
		Thread.Sleep(20);
		Save("New", "down C4", "up C4");
		Do("tap deleteStyle");
		Assert.Contains("reallyDeleteStyle, yesStyle, noStyle", Do("tap Old"));
		Do("tap noStyle");
		Assert.True(File.Exists(Take("Old")));
		Thread.Sleep(20);
		// A Drag file with no take beside it is present while the delete runs.
		File.WriteAllText(DragTake("Stray"), "");
		Do("tap deleteStyle", "tap Old", "tap yesStyle");
		Assert.False(File.Exists(Take("Old")));
		Assert.False(File.Exists(DragTake("Old")));
		Assert.True(File.Exists(Take("New")));
		Assert.True(File.Exists(DragTake("New")));
		Assert.Equal(4, Ads);
	}

	[Fact]
	public void MoreGamesOpensTheStorePage()
	{
		Do("tap moreGamesStyle");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Example%20Games&hl=en", Printed);
	}

	[Fact]
	public void BackQuits()
	{
		Do("back");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void TheFlagHidesEveryControl()
	{
		Piano.flag = true;
		// Piano.flag is static, so finally resets it even when an assertion fails, keeping it from
		// hiding controls in later tests.
		try
		{
			Engine.Frame();
			Assert.Empty(Engine.drawn);
		}
		finally
		{
			Piano.flag = false;
		}
	}
}
