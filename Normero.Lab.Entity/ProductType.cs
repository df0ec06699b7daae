/*
 * Six product types; no member has the value 1, and an unset value means Print.
 */
using System;

namespace Normero.Lab.Entity {
	public enum ProductType {
		Print = 0,
    Template = 2,
    Media = 3,
    Bundle = 4,
    Index = 5,
    ExtendedTemplate = 6,
  }
}
