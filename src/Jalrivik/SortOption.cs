/*
 * Sort orders numbered 0 through 9; the default value 0 is DOWNLOADS_ALLTIME.
 */
namespace Jalrivik {
  public enum SortOption
  {
    DOWNLOADS_ALLTIME = 0,
    DOWNLOADS_WEEK = 1,
    DOWNLOADS_MONTH = 2,
    NEWEST = 3,
    FEATURED = 4,
    MOVERS = 5,
    RELEVANCY = 6,
    RATING = 7,
    PERSONAL = 8,
    TITLE = 9,
  }
}
