/*
 * Holds Category objects keyed by their Name, readable and replaceable by name or by insertion
 * position.
 */
using System.Collections.Specialized;

namespace Normero.POS
{
    public class CategoryCollection : NameObjectCollectionBase
    {
        public CategoryCollection() { }

        /// <summary>
        /// Duplicate names are both stored; the name indexer then returns only the first.
        /// </summary>
        public void Add( Category category ) { this.BaseAdd( category.Name, category ); }

        public Category this[ string name ]
        {
            get { return (Category)base.BaseGet( name ); }
            set { base.BaseSet( name, value ); }
        }

        public Category this[ int index ]
        {
            get { return (Category)base.BaseGet( index ); }
            set { base.BaseSet( index, value ); }
        }
    }
}
