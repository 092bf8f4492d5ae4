/*
 * Whether a list exists or is deleted; the default value 0 is EXISTS.
 */
namespace Jalrivik.Api.Lists {
  public enum ListStatus
  {
    EXISTS = 0,
    DELETED = 1,
  }
}
