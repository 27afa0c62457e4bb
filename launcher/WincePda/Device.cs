/*
 * Model and language enums; default DeviceType is UnKown, default LanguageType is CN.
 */
namespace WincePda
{
    public enum DeviceType { UnKown, C2000, C5000, C3000, iPDA1, iPad, iPDA1s };

    public enum LanguageType { CN, EN, Unknown };

}//end of namespace
