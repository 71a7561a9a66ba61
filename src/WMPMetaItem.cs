/*
 * Holds one name and content pair; both stay settable after construction.
 */
namespace WPLControlLib
{
    internal sealed class WMPMetaItem
    {
        /// <summary>
        /// Stores both arguments unchecked, so null values are kept as given.
        /// </summary>
        public WMPMetaItem(string name, string content)
        {
            this.Name = name;
            this.Content = content;
        }

        public string Name { get; set; }
        public string Content { get; set; }
    }
}
