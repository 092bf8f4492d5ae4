/*
 * Lists horizontal alignments numbered one to three; zero matches no member.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Model.Layout
{
  public enum HorizontalAlignment
  {
    LEFT = 1,
    CENTER = 2,
    RIGHT = 3,
  }
}
