/*
 * Declares two level-up kinds, by score or by level, and a per-player race result holding finish
 * time, position and player.
 */
using UnityEngine;

public enum LevelUpTypes {
	LevelUpTypeScore,
	LevelUpTypeLevel
}

public struct PlayerRaceResult {
	public bool isLocalPlayer;
	public double finishTime;
	public int position;
	public string username;
	public Jalrivik.Belberen.Player.Player player;
}
