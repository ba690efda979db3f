/*
 * Pairs a company name with its integer id as a read-only list item.
 */
namespace GarlaNex
{
    public class CompanyListItem
    {
        private string _Name;
        /// <summary>
        /// The id is boxed, so CompanyID yields an object that needs a cast back to int.
        /// </summary>
        private object _ID;

        public CompanyListItem(string name, int id)
        {
            _Name = name;
            _ID = id;
        }

        public string CompanyName
        {
            get
            {
                return _Name;
            }
        }

        public object CompanyID
        {
            get
            {
                return _ID;
            }
        }
    }
}
