/*
 * Describes anything that offers photo paths with their descriptions, a Silhouette value and an
 * image title, and that can report IsNotNull through INullable.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.enumerations;
using com.mivenia.family.businessobjects.common;

namespace com.mivenia.family.businessobjects.interfaces
{
    public interface IImageProvider : INullable
    {
        /// <summary>
        /// Paths and descriptions are separate sequences.
        /// </summary>
        IEnumerable<string> PhotoPathes { get; set; }
        IEnumerable<string> PhotoDescriptions { get; set; }
        Silhouette Silhouette { get; }
        string ImageTitle { get; }
    }
}
