/*
 * Internal stages of the signup flow, from the welcome message through vehicle selection and the
 * Belberen editor to Finish.
 */
using UnityEngine;
using Jalrivik.Belberen.Item;

using Jalrivik.Belberen;
using UnityEngine.UI;
using Jalrivik.Belberen.Player;

internal enum SignupControllerState {
	WelcomeMessageInit,
	WelcomeMessageEnabled,
	VehicleSelection,
	BelberenEditor,
	Finish
}
