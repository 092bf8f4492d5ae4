/*
 * Kinds of list change, numbered from 1, so the default value 0 matches no member.
 */
namespace Jalrivik.Api.Lists {
  public enum ListChangeType
  {
    DELETE = 1,
    TITLE = 2,
    ADD = 3,
  }
}
