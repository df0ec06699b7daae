/*
 * Tells photo media from video media, and an unset value means Photo.
 */
namespace Normero.Lab.Entity {
  public enum MediaType {
    Photo = 0,
    Video = 1,
  }
}
