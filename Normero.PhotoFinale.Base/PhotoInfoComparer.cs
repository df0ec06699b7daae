/*
 * Orders PhotoInfo objects for sorting by one field chosen at construction, in ascending or
 * descending order. Descending order is done by swapping the operands in each comparison rather
 * than by negating a result. The parameterless constructor sorts by date taken and leaves the
 * order at the PhotoSortOrder enum's default value.
 */
namespace Normero.PhotoFinale.Base
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	public class PhotoInfoComparer : IComparer<PhotoInfo>  {
		SortField _sortField;
		PhotoSortOrder _sortOrder;

		public PhotoInfoComparer() {
			_sortField = SortField.DateTaken;
		}

		public PhotoInfoComparer(SortField sortField, PhotoSortOrder sortOrder)
		{
			_sortField = sortField;
			_sortOrder = sortOrder;
		}

		/// <summary>
		/// Strings use String.Compare's culture-sensitive default, where null sorts before any
		/// string. A FileNotFoundException from either photo, such as reading FileInfo.Length of a
		/// missing file, makes the pair compare equal; any other exception propagates to the
		/// caller.
		/// </summary>
		int IComparer<PhotoInfo>.Compare(PhotoInfo a, PhotoInfo b) {
			int result = 0;
			int intA;
			int intB;
			int ratingB;
			int ratingA;
			try {
				if (_sortOrder == PhotoSortOrder.Descending) {
					switch (_sortField) {
						case SortField.Filename:
							result = String.Compare(b.FileInfo.Name, a.FileInfo.Name);
							break;
						case SortField.FileSize:
							result = b.FileInfo.Length.CompareTo(a.FileInfo.Length);
							break;
						case SortField.DateTaken:
							result = b.DateTaken.CompareTo(a.DateTaken);
							break;
						case SortField.DateChanged:
							result = b.FileInfo.LastWriteTime.CompareTo(a.FileInfo.LastWriteTime);
							break;
						case SortField.Caption:
							result = String.Compare(b.Name, a.Name);
							break;
						// Rating compares the other way round from the other fields: this
						// descending branch compares a to b, and the ascending branch compares b
						// to a, so under Ascending a rating of 5 comes before a rating of 3.
						case SortField.Rating:
							intA = a.Rating;
							intB = b.Rating;
							result = intA.CompareTo(intB);
							break;
						case SortField.CameraModel:
							result = String.Compare(b.Model, a.Model);
							break;
						case SortField.CameraManufacturer:
							result = String.Compare(b.Make, a.Make);
							break;
						case SortField.FileFormat:
							result = b.Format.CompareTo(a.Format);
							break;
						case SortField.Megapixels:
							result = b.MegaPixels.CompareTo(a.MegaPixels);
							break;
						// Dimensions sorts by megapixel count, so a 2000x1000 photo and a
						// 1000x2000 photo tie.
						case SortField.Dimensions:
							result = b.MegaPixels.CompareTo(a.MegaPixels);
							break;
						case SortField.FocalLength:
							result = b.FocalLength.CompareTo(a.FocalLength);
							break;
						case SortField.ExposureTime:
							result = b.ExposureTime.CompareTo(a.ExposureTime);
							break;
						// Any other field value falls back to date taken, as the ascending branch
						// also does.
						default:
							result = b.DateTaken.CompareTo(a.DateTaken);
							break;
					}
				}
				else {
					switch (_sortField) {
						case SortField.Filename:
							result = String.Compare(a.FileInfo.Name, b.FileInfo.Name);
							break;
						case SortField.FileSize:
							result = a.FileInfo.Length.CompareTo(b.FileInfo.Length);
							break;
						case SortField.DateTaken:
							result = a.DateTaken.CompareTo(b.DateTaken);
							break;
						case SortField.DateChanged:
							result = a.FileInfo.LastWriteTime.CompareTo(b.FileInfo.LastWriteTime);
							break;
						case SortField.Caption:
							result = String.Compare(a.Name, b.Name);
							break;
						case SortField.Rating:
							ratingA = a.Rating;
							ratingB = b.Rating;
							result = ratingB.CompareTo(ratingA);
							break;
						case SortField.CameraModel:
							result = String.Compare(a.Model, b.Model);
							break;
						case SortField.CameraManufacturer:
							result = String.Compare(a.Make, b.Make);
							break;
						case SortField.FileFormat:
							result = a.Format.CompareTo(b.Format);
							break;
						case SortField.Megapixels:
							result = a.MegaPixels.CompareTo(b.MegaPixels);
							break;
						case SortField.Dimensions:
							result = a.MegaPixels.CompareTo(b.MegaPixels);
							break;
						case SortField.FocalLength:
							result = a.FocalLength.CompareTo(b.FocalLength);
							break;
						case SortField.ExposureTime:
							result = a.ExposureTime.CompareTo(b.ExposureTime);
							break;
						default:
							result = a.DateTaken.CompareTo(b.DateTaken);
							break;
					}
				}
			}
			catch (FileNotFoundException) {
				result = 0;
			}
			return result;
		}
	}
}
