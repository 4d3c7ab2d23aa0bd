/*
 * Matches media files whose FileId is in a collection of allowed long ids.
 * MediaFileIdFilterAdapter casts its wrapped filter to this type and joins GetFileIds into its IN
 * list.
 */
using System;
using System.Collections.Generic;

namespace MediaFileIdFilters
{
    using MetadataStore;
    using MediaAnalyzerCore;

    internal sealed class MediaFileIdFilter : IFilter<MediaFile>
    {
        /// <summary>
        /// Keeps the caller's collection by reference, not a copy, so edits to it show up in later
        /// checks and queries.
        /// </summary>
        private ICollection<long> _fileIds;
        public MediaFileIdFilter(ICollection<long> fileIds)
        {
            SetFileIds(fileIds);
        }
        
        /// <summary>
        /// Gets the allowed file ids.
        /// </summary>
        public ICollection<long> GetFileIds()
        {
            return _fileIds;
        }

        /// <summary>
        /// Sets the allowed file ids.
        /// </summary>
        private void SetFileIds(ICollection<long> fileIds)
        {
            _fileIds = fileIds;
        }
        /// <summary>
        /// Check MediaFile
        /// </summary>
        public bool Check(MediaFile o)
        {
            if (o == null)
            {
                throw new ArgumentNullException("o"); //$NON-NLS-1$
            }

            // An empty collection matches no file.
            return GetFileIds().Contains(o.FileId);
        }
    }
}
