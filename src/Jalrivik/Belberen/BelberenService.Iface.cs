/*
 * Declares Iface, a contract that adds nothing beyond what ISync requires.
 */
namespace Jalrivik.Belberen {
  public partial class BelberenService {
    public interface Iface : ISync {
    }
  }
}
