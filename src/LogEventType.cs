/*
 * Numbers the logged events for the app lifecycle, vehicle and hero customization changes, and
 * race start and end from 0 through 14 with no gaps, so each value names exactly one event.
 */
using Jalrivik.Belberen;
using UnityEngine;

#region LogEvents
public enum LogEventType {
	didStart			= 0,
	didQuit				= 1,
	didEnterBackground	= 2,
	didBecomeActive		= 3,
	changeVehicle		= 4,
	changeVehiclePaint	= 5,
	changeVehicleTheme	= 6,
	changeVehicleRim	= 7,
	changeVehicleTyre	= 8,
	changeVehicleFlag	= 9,
	changeHero			= 10,
	changeHeroPaint		= 11,
	changeHeroHeadGear	= 12,
	raceDidStart		= 13,
	raceDidEnd			= 14,
}
#endregion
