/*
 * Lists the allowed ground surface kinds with fixed integer values, starting from zero.
 */
using System;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Belberen.Garage
{
  /// <summary>
  /// Type of allowed ground surfaces
  /// </summary>
  public enum SurfaceType
  {
    /// <summary>
    /// Zero, so an unassigned field of this type holds this value.
    /// </summary>
    UNKNOW_GROUND_SURFACE_TYPE = 0,
    PREPARED_GROUND_SURFACE_TYPE = 1,
    NATURAL_GROUND_SURFACE_TYPE = 2,
    SLIPPERY_GROUND_SURFACE_TYPE = 3,
  }
}
