/*
 * Lists how a blob is encoded: unknown at zero, then Thrift binary, compact and JSON.
 */
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Thrift.Any
{
  /// <summary>
  /// Possible blob encoding types
  /// </summary>
  public enum Encoding
  {
    UNKNOWN_ENCODING = 0,
    THRIFT_BINARY_ENCODING = 1,
    THRIFT_COMPACT_ENCODING = 2,
    THRIFT_JSON_ENCODING = 3,
  }
}
