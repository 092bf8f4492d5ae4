/*
 * Lists gradient kinds; values start at one, so zero matches no member.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Model.Layout
{
  public enum GradientType
  {
    LINEAR_GRADIENT = 1,
    RADIAL_GRADIENT = 2,
  }
}
