/*
 * Runs an automated tuning test: each set writes one gear and suspension modifier pair onto the
 * local player's vehicle, builds a vehicle at every spawner, and waits in Update until every
 * TimeTaker reports finished. A finished set is stored and the next started; a set still running
 * after testSetTimeout seconds is rebuilt with the same tuning. At the set limit the stored times
 * go to TuningTest.csv under Application.persistentDataPath and the application quits.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Jalrivik.Belberen.Garage;

// used in Writing results to CSV file
[Serializable]
public class TestDataSet
{
	public int gearModifier;
	public int suspensionModifier;
	public List<TestTrackData> testTracks;

	public TestDataSet ()
	{
		testTracks = new List<TestTrackData>();
	}
}

[Serializable]
public class TestTrackData
{
	public string trackName;
	public List<TestRunData> testRuns;

	public TestTrackData ()
	{
		testRuns = new List<TestRunData>();
	}
}

public class TuningTestHandler : MonoBehaviour 
{
	public int repeat;
	public Slider progressBar;

	/// <summary>
	/// Seconds a set may run before Update rebuilds it; the clock is reset on every start and
	/// restart.
	/// </summary>
	private const float testSetTimeout = 40.0f;

	public GameObject[] spawners;
	public TimeTaker[] timeTakers;

	// modifier configuration
	public int[] gearModifiers;
	public int[] suspensionModifiers;

	private int currentGearModifier;
	private int currentSuspensionModifier;
	private int currentTyreType;

	private List<TestDataSet> tests;
	private TestDataSet currentTestSet;
	private int currentTestNumber;
	private int testCount;
	/// <summary>
	/// Goes up once per StartNextTestSet call, so repeat caps those calls: with repeat = 3 the
	/// first two calls build sets and the third exports and quits.
	/// </summary>
	private int repeatCount;

	private float timeSinceTestSetStart;

	void Awake ()
	{
		tests = new List<TestDataSet>();
	}

	void Start () 
	{
		progressBar.maxValue = testCount + (repeatCount * testCount);
		StartNextTestSet();
	}

	private void StartNextTestSet()
	{
		timeSinceTestSetStart = 0.0f;

		currentTestNumber++;

		progressBar.value = currentTestNumber + (repeatCount * testCount);

		foreach(TimeTaker timeTaker in timeTakers)
			timeTaker.Reset();

		// The gear index advances first and wraps into the suspension index: with two values in
		// each array, successive sets use gear/suspension indices (1,0), (0,1), (1,1).
		currentGearModifier++;

		if(currentGearModifier >= gearModifiers.Length)
		{
			currentGearModifier = 0;
			currentSuspensionModifier++;
		}

		if(currentSuspensionModifier >= suspensionModifiers.Length)
		{
			currentSuspensionModifier = 0;
			currentTyreType++;
		}

		// remove tyres tests for now
		currentTyreType = 0;

		repeatCount++;

		if(repeatCount >= repeat)
		{
			ExportCSV();
			Application.Quit();
			return;
		}

		VehicleTuning tuning = new VehicleTuning
		{
			GearModifier = gearModifiers[currentGearModifier], SuspensionModifier = suspensionModifiers[currentSuspensionModifier]
		};

		VehicleBuilder builder = ScriptableObject.CreateInstance<VehicleBuilder>();
		// BuildVehicleAtPosition takes the player, so the tuning is written onto the player's
		// vehicle before building.
		GameData.SharedData().localPlayer.Vehicle.Customization.Tuning = tuning;

		foreach(GameObject spawner in spawners)
			builder.BuildVehicleAtPosition(GameData.SharedData().localPlayer, spawner.transform.position);
	}

	/// <summary>
	/// Reads the current modifier indices, so Update calls it before StartNextTestSet advances
	/// them; each TimeTaker becomes one track entry holding a single run.
	/// </summary>
	private void StoreCurrentTestData()
	{
		currentTestSet = new TestDataSet();
		currentTestSet.gearModifier = gearModifiers[currentGearModifier];
		currentTestSet.suspensionModifier = suspensionModifiers[currentSuspensionModifier];

		foreach(TimeTaker timeTaker in timeTakers)
		{
			TestTrackData trackData = new TestTrackData();
			trackData.trackName = timeTaker.TrackName();

			TestRunData runData;

			runData = new TestRunData();
			runData.seconds = timeTaker.Seconds();
			runData.maxSpeed = timeTaker.TopSpeed();

			trackData.testRuns.Add(runData);
			currentTestSet.testTracks.Add(trackData);
		}

		tests.Add(currentTestSet);
	}

	void Update () 
	{
		timeSinceTestSetStart += Time.deltaTime;

		bool testSetFinished = true;

		foreach(TimeTaker timeTaker in timeTakers)
			if(!timeTaker.isFinished)
				testSetFinished = false;

		if(testSetFinished)
		{
			StoreCurrentTestData();
			StartNextTestSet();
		}

		else if(timeSinceTestSetStart >= testSetTimeout)
			RestartTestSet();
	}

	private void RestartTestSet()
	{
		timeSinceTestSetStart = 0.0f;

		foreach(TimeTaker timeTaker in timeTakers)
			timeTaker.Reset();

		VehicleTuning tuning = new VehicleTuning
		{
			GearModifier = gearModifiers[currentGearModifier], SuspensionModifier = suspensionModifiers[currentSuspensionModifier]
		};

		VehicleBuilder builder = ScriptableObject.CreateInstance<VehicleBuilder>();

		foreach(GameObject spawner in spawners)
		{
			Vehicle v = GameData.SharedData().localPlayer.Vehicle;
			v.Customization.Tuning = tuning;

			builder.BuildVehicleAtPosition(GameData.SharedData().localPlayer, spawner.transform.position);
		}
	}

	private void ExportCSV()
	{
		string csv = string.Empty;

		// Needs at least one stored set; the track header comes from the first set, and every set
		// is read with that track count.
		TestDataSet testSet = tests[0];
		int testCount = testSet.testTracks.Count;

		foreach(TestTrackData trackData in testSet.testTracks)
			csv += trackData.trackName + ",";

		csv += "Gear modifier,Suspension modifier,Tyre\n";

		// One row per set: its track times, one run per track, then its modifiers.
		foreach(TestDataSet set in tests)
		{
			for(int i = 0; i<testCount; i++)
			{
				csv += set.testTracks[i].testRuns[0].seconds;
				csv += ",";
			}
			// The trailing comma leaves each row's Tyre column empty.
			csv += set.gearModifier + "," + set.suspensionModifier + ",\n";
		}

		System.IO.File.WriteAllText(Application.persistentDataPath + "/TuningTest.csv", csv);
	}
}
