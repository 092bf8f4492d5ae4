/*
 * Fills the user panel with the local player when the scene starts.
 */
using UnityEngine;
using Jalrivik.Belberen.Player;

public class FinishedMessageController : MonoBehaviour
{
    public UserPanel userPanel;

    void Start () {
        userPanel.setUser(GameData.SharedData().localPlayer);
	}
}
