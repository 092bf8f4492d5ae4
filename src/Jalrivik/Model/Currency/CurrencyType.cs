/*
 * Lists currency types: unknown at zero, then hard and soft virtual currency.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Model.Currency
{
  /// <summary>
  /// Types of currency.
  /// </summary>
  public enum CurrencyType
  {
    UNKNOWN_CURRENCY = 0,
    VIRTUAL_HARD_CURRENCY = 1,
    VIRTUAL_SOFT_CURRENCY = 2,
  }
}
