namespace Jalrivik.Model.Content {
	/// <summary>
	/// Thirty icon categories numbered 1 to 30 without gaps; there is no zero member, so a field
	/// left at default(IconCategory) holds a value outside the list.
	/// </summary>
	public enum IconCategory {
		CALENDAR = 1,
		CAMERA = 2,
		CONTACTS = 3,
		MONEY = 4,
		FACEBOOK = 5,
		FACEBOOK_MESSENGER = 6,
		HEART = 7,
		INSTAGRAM = 8,
		INTERNET = 9,
		KIK_MESSENGER = 10,
		EMAIL = 11,
		MAPS = 12,
		TRANSPORTATION = 13,
		MUSIC = 14,
		NEWS = 15,
		NOTES = 16,
		PANDORA = 17,
		PHONE = 18,
		PHOTOS = 19,
		RADIO = 20,
		SETTINGS = 21,
		SHOPPING = 22,
		SNAPCHAT = 23,
		STAR = 24,
		MESSAGING = 25,
		TWITTER = 26,
		VIDEO = 27,
		WEATHER = 28,
		WHATSAPP = 29,
		JALRIVIK = 30,
	}
	
}
