/*
 * Wraps a category data row and exposes its name, and keeps a child CategoryCollection that is
 * created empty on first access. The constructor stores the row unchecked, so reading Name throws
 * a NullReferenceException when the row is null.
 */
using System.Xml.Serialization;
using Normero.Lab.Entity;

namespace Normero.POS {
	public class Category
    {
        private CategoryDataSet.CategoryRow _row;
        private CategoryCollection _subCategories;

        /// <summary>
        /// Initializes a new instance of the <see cref="Category"/> class.
        /// </summary>
        /// <param name="row">The row.</param>
        public Category( CategoryDataSet.CategoryRow row ) {
            _row = row;
        }
		
		public string Name
        {
            get { return Row.Name; }
        }
		
		public CategoryDataSet.CategoryRow Row
        {
            get { return _row; }
        }
		
		public CategoryCollection SubCategories
        {
            get {
                if( _subCategories == null )
                    _subCategories = new CategoryCollection( );

                return _subCategories;
            }
        }
	}
}
