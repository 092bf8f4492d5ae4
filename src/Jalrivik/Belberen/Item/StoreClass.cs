/*
 * Lists the store classes an item can belong to, with zero as unknown.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Belberen.Item
{
  public enum StoreClass
  {
    UNKNOWN_ITEM_CLASS = 0,
    STANDARD_ITEM_CLASS = 1,
    PREMIUM_ITEM_CLASS = 2,
    AWARD_ITEM_CLASS = 3,
  }
}
