using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace Jalrivik.Model.Social
{
  /// <summary>
  /// The various social networks.
  /// </summary>
  public enum SocialNetwork
  {
    /// <summary>
    /// 0 is unassigned, so an unset network reads as no named network.
    /// </summary>
    JALRIVIK = 1,
    FACEBOOK = 2,
    GOOGLE_PLUS = 3,
  }
}
