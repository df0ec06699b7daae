/*
 * Holds photo items for a basket entry. Each is built from a photo identifier string or from a
 * photo row, and the collection can be indexed and enumerated.
 */
namespace Normero.POS {
	using System.Collections;
	using Normero.Lab.Entity;

	public class PhotoItemCollection : IEnumerable {
		#region Instance Variables
		private ArrayList _list;
		#endregion
		
		#region Constructor
		/// <summary>
		/// The internal constructor means only this assembly creates collections, and the AddRange
		/// overloads are internal as well.
		/// </summary>
		internal PhotoItemCollection() { }
		#endregion Constructor

		#region Properties
		public int Count {
			get {return this.List.Count;}
		}
		
		public PhotoItem this[int index] {
			get {return (PhotoItem)this.List[index];}
			set {this.List[index] = value;}
		}
		#endregion Properties

		#region Methods
		public void Add(string photo) {
			this.AddRange(new string[] {photo});
		}

		public void Add(Normero.Lab.Entity.PhotoDataSet.PhotoRow photo) {
			this.AddRange(new Normero.Lab.Entity.PhotoDataSet.PhotoRow[] {photo});
		}

		/// <summary>
		/// A null array adds nothing. Each entry, including a null string, becomes its own
		/// PhotoItem appended in order.
		/// </summary>
		internal void AddRange(string[] photos) {
			if (photos != null) {
				foreach (string guid in photos) {
					PhotoItem photoItem = new PhotoItem(guid);
					this.List.Add(photoItem);
				}
			}			
		}

		internal void AddRange(Normero.Lab.Entity.PhotoDataSet.PhotoRow[] photos) {
			if (photos != null) {
				foreach (Normero.Lab.Entity.PhotoDataSet.PhotoRow photoRow in photos) {
					PhotoItem photoItem = new PhotoItem(photoRow);
					this.List.Add(photoItem);
				}
			}			
		}
		#endregion Methods

		#region Internal/Protected Properties
		/// <summary>
		/// The backing list is created on first access, so Count, the indexer and enumeration work
		/// on an empty collection without a null check.
		/// </summary>
		protected ArrayList List {
			get {
				if (_list == null) {
					_list = new ArrayList();
				}
				return _list;
			}
		}
		#endregion Internal/Protected Properties
		
		#region IEnumerable Members
		public IEnumerator GetEnumerator() {
			return this.List.GetEnumerator();
		}
		#endregion IEnumerable Members
	}
}
