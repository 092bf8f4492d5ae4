/*
 * Lists vertical alignments numbered one to three; zero matches no member.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Model.Layout
{
  public enum VerticalAlignment
  {
    TOP = 1,
    MIDDLE = 2,
    BOTTOM = 3,
  }
}
