/*
 * Names two screenshot formats; zero, the default value of the type, is JPEG.
 */
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Belberen.Common
{
  public enum ScreenshotFormat
  {
    JPEG = 0,
    PNG = 1,
  }
}
