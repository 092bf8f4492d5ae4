/*
 * Sets a group of objects active or inactive at Awake, and again when a "CarBody" collider enters
 * or leaves this trigger, each event with its own configured state. Other colliders are ignored.
 */
using UnityEngine;

public class ObjectToggleScript : MonoBehaviour
{
    public GameObject[] objects;

    public bool enableOnAwake;
    public bool enableOnEnter;
    public bool enableOnExit;

    void Awake()
    {
        foreach (GameObject obj in objects)
        {
            obj.SetActive(enableOnAwake);
        }

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag != "CarBody")
        {
            return;
        }

        foreach (GameObject obj in objects)
        {
            obj.SetActive(enableOnEnter);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag != "CarBody")
        {
            return;
        }
        foreach (GameObject obj in objects)
        {
            obj.SetActive(enableOnExit);
        }
    }

    /// <summary>
    /// For replays, forces every object into one state and then deactivates this object, which
    /// stops its trigger callbacks from changing them again.
    /// </summary>
    public void OverrideForReplay(bool enabled)
    {
        foreach (GameObject obj in objects)
        {
            obj.SetActive(enabled);
        }
        this.gameObject.SetActive(false);
    }
}
