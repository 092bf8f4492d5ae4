/*
 * Describes one navigation step with scene names, an item class, an untyped data object and race
 * fields. Because it is a struct, each copy holds its own fields, while data and raceData still
 * point to shared objects.
 */
using Jalrivik.Belberen;

using UnityEngine;

public struct NavigationStackEntry {
	public object data;

	public string presentingSceneName;
	public string sceneName;
	public Jalrivik.Belberen.Item.ItemClass itemClass;

	public Jalrivik.Belberen.Gameplay.RaceType raceType;
	public bool isRace;
	public bool isReplayOnly;
	public Jalrivik.Belberen.Gameplay.Race raceData;
}
