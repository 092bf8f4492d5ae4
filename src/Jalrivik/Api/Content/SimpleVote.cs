/*
 * Two-value vote where downvote is 0 and upvote is 5, not 1.
 */
namespace Jalrivik.Api.Content {
  public enum SimpleVote
  {
    DOWNVOTE = 0,
    UPVOTE = 5,
  }
}
