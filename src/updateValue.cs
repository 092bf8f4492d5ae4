using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class updateValue : MonoBehaviour {
    /** Unities field contribution */
    public Text field;

    /**
     * Given a float, update the associated value in the field
     */
    public void UpdateValue(float aValue) {
        // Uses the current culture's default float formatting.
        field.text = aValue.ToString();
    }
}
