using System;

#if UNITY_ANDROID
namespace Jalrivik.Model.Android {
	public static class androidConstants {
		public const String ACTION_VIEW = "android.intent.action.VIEW";
	}
}
#endif // UNITY_ANDROID
