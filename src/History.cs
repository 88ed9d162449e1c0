/*
 * Holds one recent-file entry, its id, save time and file path, as the strings CC reads from and
 * writes to each history line.
 */
namespace FenraTec
{
    public class History
    {
        private string _id = string.Empty;
        /// <summary>
        /// Kept as text, but SetHistory parses it with int.Parse, so it must hold an integer.
        /// </summary>
        public string Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        private string _path = string.Empty;
        public string Path
        {
            get
            {
                return this._path;
            }
            set
            {
                this._path = value;
            }
        }

        private string _time = string.Empty;
        public string Time
        {
            get
            {
                return this._time;
            }
            set
            {
                this._time = value;
            }
        }
    }
}
