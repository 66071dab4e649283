/*
 * Exposes view names as strings. Each property returns its own name through nameof, so Purchases
 * returns "Purchases" and every value always equals its identifier. Renaming a property therefore
 * changes the string it returns, and any stored or transmitted value has to match the new name.
 */
namespace Torraria.Dto.PushNotifications
{
	public static class ViewNavigationKeys
	{
		public static string CarLists => nameof(CarLists);
		public static string TorrariaPlusPromotion => nameof(TorrariaPlusPromotion);
		public static string KmCheckPurchases => nameof(KmCheckPurchases);
		public static string Login => nameof(Login);
		public static string MainLogin => nameof(MainLogin);
		public static string NotificationsList => nameof(NotificationsList);
		public static string OnBoarding => nameof(OnBoarding);
		public static string Purchases => nameof(Purchases);
		public static string Rating => nameof(Rating);
		public static string ReportConfiguration => nameof(ReportConfiguration);
		public static string SetLanguage => nameof(SetLanguage);
		public static string Signup => nameof(Signup);
		public static string TcoPurchases => nameof(TcoPurchases);
		public static string Alert => nameof(Alert);
	}
}
