/*
 * External video sources, numbered from 1; the default value 0 matches no member.
 */
namespace Jalrivik {
  public enum ExtVideoCorpus
  {
    VIMEO = 1,
    YOUTUBE = 2,
    IVA = 3,
  }
}
