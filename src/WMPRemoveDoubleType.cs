using System.ComponentModel;
using System.Linq;

namespace WPLControlLib
{
    /// <summary>
    /// Describes how double tracks are to be removed from a WPL file. This defines how (in which order) track names are compared.
    /// </summary>
   public enum WMPRemoveDoubleType
    {
        /// <summary>
        /// Remove doubles based on the track name in the metadata. 
        /// </summary>
        [Description("Remove doubles based on the track name in the metadata.")]
        BasedOnTrackTitle,
        
        /// <summary>
        /// Remove doubles based on the location (aka filepath). This is checked first 
        /// and then if no location is available also on the track metadata info
        /// </summary>
        [Description("Remove doubles based on the location, the filepath is used.")]
        BasedOnLocation,
        
        /// <summary>
        /// Remove doubles base on the filename of a track, case insensitive. Only perforemd
        /// on the filename, not the entire path
        /// </summary>
        [Description("Remove doubles base on the filename of a track, case insensitive.")]
        BasedOnFilename
    }

}
