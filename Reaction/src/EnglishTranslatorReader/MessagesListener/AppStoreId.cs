/*
 * Names the app stores a build can target, plus an All value.
 */
namespace EnglishTranslatorReader.MessagesListener
{
    public enum AppStoreId
    {
        GooglePlayMarket,
        HuaweiAppStore,
        All
    }
}
