/*
 * Outcome states of an action; zero is UNKNOWN, so default(ActionState) reads UNKNOWN.
 */
namespace Jalrivik.Log.Latency {
	public enum ActionState {
		UNKNOWN = 0,
		SUCCESSFUL = 1,
		ABORTED = 2,
		FAILED = 3,
	}
	
}
