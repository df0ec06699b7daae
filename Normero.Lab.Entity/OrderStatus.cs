/*
 * Order states from -1 to 7; an unset value is New, not Unknown.
 */
namespace Normero.Lab.Entity {
  public enum OrderStatus {
    Unknown = -1,
    New = 0,
    Printed = 1,
    Cancelled = 2,
    Complete = 3,
    Archived = 4,
    None = 5,
    Exported = 6,
    Mixed = 7,
  }
}
