/*
 * Three downsizing choices, and an unset value, 0, means Never.
 */
namespace Normero.Lab.Entity {
	public enum DownsizeOption {
		Never = 0,
		Always = 1,
		NoMedia = 2,
  }
}
