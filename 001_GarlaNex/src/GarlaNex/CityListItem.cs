namespace GarlaNex
{
    /// <summary>
    ///     This class is used to store the value and text values
    ///     for the items in the combobox.
    /// </summary>
    public class CityListItem
    {
        private string _Name;
        /// <summary>
        /// Held as object, so the boxed int comes back and callers must cast to int to read it.
        /// </summary>
        private object _ID;

        /// <summary>
        /// Leaves both name and ID null.
        /// </summary>
        public CityListItem()
        {

        }

        public CityListItem(string name, int id)
        {
            _Name = name;
            _ID = id;
        }

        public string CityName
        {
            get
            {
                return _Name;
            }
        }

        public object CityID
        {
            get
            {
                return _ID;
            }
        }
    }
}
