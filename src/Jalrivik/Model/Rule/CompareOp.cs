/*
 * Lists comparison operators numbered one to six, so zero matches none.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Model.Rule
{
  /// <summary>
  /// Possible comparison operators
  /// </summary>
  public enum CompareOp
  {
    /// <summary>
    /// EQUAL and NOT_EQUAL test equality; the rest compare order.
    /// </summary>
    EQUAL = 1,
    NOT_EQUAL = 2,
    LESS_THAN = 3,
    LESS_THAN_OR_EQUAL = 4,
    GREATER_THAN = 5,
    GREATER_THAN_OR_EQUAL = 6,
  }
}
