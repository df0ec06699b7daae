/*
 * Five logo variants numbered 0 to 4, so an unset value means Small.
 */
namespace Normero.Lab.Entity {
	public enum BrandLogo {
		Small = 0,
		Medium = 1,
		Large = 2,
		Banner = 3,
		Web = 4,
  }
}
