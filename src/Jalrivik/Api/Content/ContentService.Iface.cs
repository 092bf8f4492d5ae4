/*
 * Declares ContentService.Iface, an interface that adds nothing beyond ISync.
 */
namespace Jalrivik.Api.Content {
  public partial class ContentService {
    public interface Iface : ISync {
    }
  }
}
