// Stand-in for the Stores namespace of Unity IAP; the scripts only name it in a using line.
namespace Stores
{
    public enum AppStore { GooglePlay }
}
