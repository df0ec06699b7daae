/*
 * Ten attributes numbered 1 to 10 plus None as -1; an unset value, 0, matches no member.
 */
namespace Normero.Lab.Entity {
  public enum ProductAttribute {
    None = -1,
    Glossy = 1,
    Matte = 2,
    Satin = 3,
    Pearl = 4,
    SemiMatte = 5,
    ESurface = 6,
    ThinBorder = 7,
    Linen = 8,
    Silk = 9,
    Suede = 10,
  }
}
